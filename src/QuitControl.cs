/*
 * On click, leaves the current level: it clears validate, resets slot indexes 1 to 3 to 1, hides
 * the slot object, sets quits and logs the score.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitControl : MonoBehaviour {

    public GameObject slot;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseOver() {
        if (Input.GetButtonDown("Fire1")) {
            GlobalVariables.validate = false;
            GlobalVariables.slot1Index = 1;
            GlobalVariables.slot2Index = 1;
            GlobalVariables.slot3Index = 1;
            slot.SetActive(false);
            GlobalVariables.quits = true;
            print(GlobalVariables.score);
        }
    }
}
