using UnityEngine;

public class ValidationControl : MonoBehaviour {

    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        
    }

    void OnMouseOver() {
        if (Input.GetButtonDown("Fire1")) {
            // Only raises the flag. QuitControl is where it is set back to false.
            GlobalVariables.validate = true;
        }
    }
}
