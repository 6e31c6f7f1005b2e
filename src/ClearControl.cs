/*
 * Clicking with Fire1 while the cursor is over this object resets the shared slot, word and
 * counter values held in GlobalVariables and sets its clear flag.
 */
using UnityEngine;

public class ClearControl : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
    
    }
    
    // Update is called once per frame
    void Update () 
    {
    
    }

    void OnMouseOver()
    {
        if (Input.GetButtonDown("Fire1")) 
        {
            GlobalVariables.slot1Index = 1;
            GlobalVariables.slot2Index = 1;
            GlobalVariables.slot3Index = 1;
            GlobalVariables.slot4Index = 1;
            GlobalVariables.slot5Index = 1;
            GlobalVariables.clear = true;
            // Words are reset to a single space, not an empty string.
            GlobalVariables.word1 = " ";
            GlobalVariables.word2 = " ";
            GlobalVariables.word3 = " ";
            GlobalVariables.letterCounter3 = 0;
        }
    }
}
