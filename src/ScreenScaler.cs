using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScreenScaler : MonoBehaviour {

    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        
    }

    /// <summary>
    /// Waits one second before each decrement, so it prints 9 down to -1 over 11 seconds.
    /// </summary>
    IEnumerator Delay() {
        int timer = 10;
        while (timer >= 0) {
            yield return new WaitForSeconds(1);
            timer -= 1;
            print(timer);
        }
    }
}
