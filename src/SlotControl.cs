using UnityEngine;

public class SlotControl : MonoBehaviour {
    

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
    }

    void OnMouseOver() {
        if (Input.GetButtonDown("Fire1")) {
            GlobalVariables.dotPosition = this.transform.position;
            // Clicking a slot selects it as the target for the next letter tiles, and dotPosition
            // records where it sits.
            GlobalVariables.currentSlotName = this.gameObject.name;  //This updates the current slot to put the letter!
        }
    }
}
