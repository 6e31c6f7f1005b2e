using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The main menu's Play button: signs the player in on start and opens the puzzle scene on a click.
/// </summary>
public class PlayControl : MonoBehaviour {

    public Text usernameText;

    // Use this for initialization
    void Start() {
        Social.localUser.Authenticate((bool success) => {
            // HighScores tests for a single space to know that nobody is signed in.
            if (success) {
                GlobalVariables.username = Social.localUser.userName;
            }
            else {
                GlobalVariables.username = " ";
            }
            usernameText.text = GlobalVariables.username;
        });
    }

    void OnMouseOver() {
        if (Input.GetButtonDown("Fire1")) {
            SceneManager.LoadScene("1");
        }
    }
}
