/*
 * Starts a level from a menu button named Easy, Normal or Hard, or restores the current level
 * while GlobalVariables.continueFlag is set. Each harder level activates one more slot object,
 * along with the letter spawner, and sets closeMenu to 1, 2 or 3. A click also stores the button
 * name in levelName, which ContinueGame and HighScores read.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour {
    public GameObject slot;
    public GameObject slotA;
    public GameObject slotB;
    public GameObject slotC;
    public GameObject letterSpawn;



    // Use this for initialization
    void Start() {
        // Zero means no level is open; a button click or ContinueGame sets 1 to 3.
        GlobalVariables.closeMenu = 0;
    }

    // Update is called once per frame
    void Update() {
        // continueFlag is not cleared here, so ContinueGame runs again on every frame while the
        // flag stays true and repeats the same activation.
        if (GlobalVariables.continueFlag == true) {
            ContinueGame();
        }
    }

    void OnMouseOver() {
        if (Input.GetButtonDown("Fire1")) {
            // The object's own name picks the level, so buttons must be named exactly Easy, Normal
            // or Hard; any other name does nothing.
            switch (this.gameObject.name) {
                case "Easy":
                    slot.SetActive(true);
                    slotA.SetActive(true);
                    letterSpawn.SetActive(true);
                    GlobalVariables.closeMenu = 1;
                    GlobalVariables.levelName = this.gameObject.name;
                    break;

                case "Normal":
                    slot.SetActive(true);
                    slotA.SetActive(true);
                    slotB.SetActive(true);
                    letterSpawn.SetActive(true);
                    GlobalVariables.closeMenu = 2;
                    GlobalVariables.levelName = this.gameObject.name;
                    break;

                case "Hard":
                    slot.SetActive(true);
                    slotA.SetActive(true);
                    slotB.SetActive(true);
                    slotC.SetActive(true);
                    letterSpawn.SetActive(true);
                    GlobalVariables.closeMenu = 3;
                    GlobalVariables.levelName = this.gameObject.name;
                    break;
            }
        }
    }


    void ContinueGame() {
        // Same activation as the click path, but keyed on the stored levelName, which is left
        // unchanged.
        switch (GlobalVariables.levelName) {
            case "Easy":
                slot.SetActive(true);
                slotA.SetActive(true);
                letterSpawn.SetActive(true);
                GlobalVariables.closeMenu = 1;
                break;

            case "Normal":
                slot.SetActive(true);
                slotA.SetActive(true);
                slotB.SetActive(true);
                letterSpawn.SetActive(true);
                GlobalVariables.closeMenu = 2;
                break;

            case "Hard":
                slot.SetActive(true);
                slotA.SetActive(true);
                slotB.SetActive(true);
                slotC.SetActive(true);
                letterSpawn.SetActive(true);
                GlobalVariables.closeMenu = 3;
                break;
        }
    }
}
