/*
 * Moves a clicked letter tile into the slot row named in GlobalVariables.currentSlotName and
 * records the letter. A click on a tile below y = 0 sets lerp and a target position, and Update
 * then eases the tile toward that target each frame. For slots 1 to 3 the first character of the
 * tile's name is added to word1 through word3 and stored in letterArray2 at la2Index, and the
 * counters advance; for slots 4 and 5 the tile only moves. OnMouseOver2 and OnMouseOver3 follow
 * the same steps, keyed on GlobalVariables.hintName instead of a click and the chosen slot.
 */
using UnityEngine;
using UnityEngine.UI;


public class LetterControl : MonoBehaviour {
    /// <summary>
    /// Set when the tile is sent to a slot and never cleared here, so the tile keeps easing toward
    /// slotPosition.
    /// </summary>
    bool lerp;
    /// <summary>
    /// Copied from a slot-position global at click time, so later changes to that global do not
    /// move this tile.
    /// </summary>
    Vector3 slotPosition;


    // Use this for initialization
    void Start () {
        lerp = false;
    }
    
    // Update is called once per frame
    void Update () {
        // Each frame covers a quarter of the remaining distance. For example, 8 units away becomes
        // 6 and then 4.5, so the tile slows as it nears the target. Motion continues until the
        // position compares equal to slotPosition.
        if (lerp && transform.position != slotPosition) {
            // The 0.9 scale is applied again on every moving frame and stays once the tile stops.
            transform.localScale = new Vector3(.90f, .90f, .90f);
            transform.position = Vector3.Lerp(transform.position, slotPosition, .25f);
        }
    }
    
    /// <summary>
    /// Runs on every frame the cursor is over the collider, so GetButtonDown limits each block to
    /// the frame of the click. currentSlotName holds a single name, so at most one of the five
    /// blocks runs per click.
    /// </summary>
    void OnMouseOver() {
        //Lerp letter to slotPosition if mouse over client 



        if (Input.GetButtonDown("Fire1") && GlobalVariables.currentSlotName == "Slot1" && GlobalVariables.slot1Index <= GlobalVariables.word1Count) {
            
            

            // Only tiles below y = 0 respond, so a tile that has moved above that line ignores
            // clicks.
            if (transform.position.y < 0) {
                lerp = true;
                
                // The index is checked with <= before it is incremented. With word1Count 3 and the
                // index starting at 1, clicks are accepted at 1, 2 and 3.
                GlobalVariables.slot1Index++;
                // The target is read at click time; this code does not advance slot1AvailableSlot.
                slotPosition = GlobalVariables.slot1AvailableSlot;
                // A single space means the word is empty, so the first letter replaces it instead
                // of being appended after the space.
                if (GlobalVariables.word1 != " ") {
                    // The letter is the first character of the GameObject's name, so each tile's
                    // name must begin with its letter.
                    GlobalVariables.word1 = GlobalVariables.word1 + this.gameObject.name.Substring(0,1);
                }
                else {
                    GlobalVariables.word1 = this.gameObject.name.Substring(0, 1);
                }
                // letterArray2 records letters from all slots in click order; la2Index must stay
                // below the array length or the store throws.
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                
                // letterCounter3 counts every letter placed through slots 1 to 3 and the hint
                // paths.
                GlobalVariables.letterCounter3++;
            }
        
          

        }


        // Same steps as the Slot1 block, applied to the second word and its slot position.
        if (Input.GetButtonDown("Fire1") && GlobalVariables.currentSlotName == "Slot2" && GlobalVariables.slot2Index <= GlobalVariables.word2Count) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot2Index++;
                slotPosition = GlobalVariables.slot2AvailableSlot;
                if (GlobalVariables.word2 != " ") {
                    GlobalVariables.word2 = GlobalVariables.word2 + this.gameObject.name.Substring(0, 1);
                }
                else {
                    GlobalVariables.word2 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                GlobalVariables.letterCounter3++;
            }
        }


        if (Input.GetButtonDown("Fire1") && GlobalVariables.currentSlotName == "Slot3" && GlobalVariables.slot3Index <= GlobalVariables.word3Count) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot3Index++;
                slotPosition = GlobalVariables.slot3AvailableSlot;
                if (GlobalVariables.word3 != " ") {
                    GlobalVariables.word3 = GlobalVariables.word3 + this.gameObject.name.Substring(0, 1);
                }
                else {
                    GlobalVariables.word3 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                GlobalVariables.letterCounter3++;
            }
        }


        // Slots 4 and 5 use a fixed limit of 8 and only move the tile; no word, letter array or
        // counter changes.
        if (Input.GetButtonDown("Fire1") && GlobalVariables.currentSlotName == "Slot4" && GlobalVariables.slot4Index <= 8) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot4Index++;
                slotPosition = GlobalVariables.slot4AvailableSlot;
            }
           
        }


        if (Input.GetButtonDown("Fire1") && GlobalVariables.currentSlotName == "Slot5" && GlobalVariables.slot5Index <= 8) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot5Index++;
                slotPosition = GlobalVariables.slot5AvailableSlot;
            }
           
        }

    }


    //Hints functions
    void OnMouseOver2() {




        // Triggered by hintName instead of a click or the chosen slot, with a fixed limit of 10
        // instead of word1Count. Otherwise it mirrors the Slot1 block and also sets hint1Flag.
        if (GlobalVariables.hintName == "Hint1" && GlobalVariables.slot1Index <= 10) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot1Index++;
                slotPosition = GlobalVariables.slot1AvailableSlot;
                GlobalVariables.hint1Flag = true;
                if (GlobalVariables.word1 != " ") {
                    GlobalVariables.word1 = GlobalVariables.word1 + this.gameObject.name.Substring(0, 1);
                }
                else {
                    GlobalVariables.word1 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;

                GlobalVariables.letterCounter3++;
            }
        }


        if (GlobalVariables.hintName == "Hint2" && GlobalVariables.slot2Index <= 10) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot2Index++;
                slotPosition = GlobalVariables.slot2AvailableSlot;
                GlobalVariables.hint2Flag = true;
                if (GlobalVariables.word2 != " ") {
                    GlobalVariables.word2 = GlobalVariables.word2 + this.gameObject.name.Substring(0, 1);
                }
                else {
                    GlobalVariables.word2 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                GlobalVariables.letterCounter3++;
            }
        }


        if (GlobalVariables.hintName == "Hint3" && GlobalVariables.slot3Index <= 10) {
            if (transform.position.y < 0) {
                lerp = true;
                GlobalVariables.slot3Index++;
                slotPosition = GlobalVariables.slot3AvailableSlot;
                GlobalVariables.hint3Flag = true;
                if (GlobalVariables.word3 != " ") {
                    GlobalVariables.word3 = GlobalVariables.word3 + this.gameObject.name.Substring(0, 1);
                }
                else {
                    GlobalVariables.word3 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                GlobalVariables.letterCounter3++;
            }
        }

    }


    /// <summary>
    /// Sends the tile to the slot's fourth-letter position without incrementing the slot index or
    /// setting a hint flag.
    /// </summary>
    void OnMouseOver3() {

        if (GlobalVariables.hintName == "Hint1" && GlobalVariables.slot1Index <= 10) {
            if (transform.position.y < 0) {
                lerp = true;
                slotPosition = GlobalVariables.slot1FourthLetter;
                // The letter goes into the word only while the word is empty, but it is still
                // added to letterArray2 and counted.
                if (GlobalVariables.word1 == " ") {
                    GlobalVariables.word1 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;

                GlobalVariables.letterCounter3++;
            }
        }


        if (GlobalVariables.hintName == "Hint2" && GlobalVariables.slot2Index <= 10) {
            if (transform.position.y < 0) {
                lerp = true;
                slotPosition = GlobalVariables.slot2FourthLetter;
                if (GlobalVariables.word2 == " ") {
                    GlobalVariables.word2 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                GlobalVariables.letterCounter3++;
            }
        }


        if (GlobalVariables.hintName == "Hint3" && GlobalVariables.slot3Index <= 10) {
            if (transform.position.y < 0) {
                lerp = true;
                slotPosition = GlobalVariables.slot3FourthLetter;
                if (GlobalVariables.word3 == " ") {
                    GlobalVariables.word3 = this.gameObject.name.Substring(0, 1);
                }
                GlobalVariables.letterArray2[GlobalVariables.la2Index] = this.gameObject.name.Substring(0, 1);
                GlobalVariables.la2Index++;
                GlobalVariables.letterCounter3++;
            }
        }
    }


}
