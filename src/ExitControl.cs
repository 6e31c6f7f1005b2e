/*
 * Ends a run when this object is clicked: the score is kept in score2, reported to the leaderboard
 * matching the level name if the local user is signed in, and may trigger an ad, then the score is
 * cleared and scene "1" loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class ExitControl : MonoBehaviour 
{
    string leaderboard = "LEADERBOARD_ID_EASY";

    string leaderboard1 = "LEADERBOARD_ID_EASY";
    string leaderboard2 = "LEADERBOARD_ID_NORMAL";
    string leaderboard3 = "LEADERBOARD_ID_HARD";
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

            // This local hides the leaderboard field, so a level name other than the three below
            // leaves it as a single space.
            string leaderboard = " ";

            GlobalVariables.score2 = GlobalVariables.score;
            
            if(GlobalVariables.levelName == "Easy")
            {
                leaderboard = "LEADERBOARD_ID_EASY";
            }
            else if(GlobalVariables.levelName == "Normal")
            {
                leaderboard = "LEADERBOARD_ID_NORMAL";
            }
            else if(GlobalVariables.levelName == "Hard")
            {
                leaderboard = "LEADERBOARD_ID_HARD";
            }
            
            if(Social.localUser.authenticated)

            {

                Social.ReportScore(GlobalVariables.score,leaderboard,(bool success) => 

                                   {});

            }
            if(Advertisement.IsReady())
            {
                // An ad is shown only when the score is at least 10.
                if(GlobalVariables.score >= 10)
                {
                    Advertisement.Show();
                }
            }

            // The score is zeroed only after it has been copied, reported and checked for the ad.
            GlobalVariables.continueFlag = false;
            GlobalVariables.score = 0;
            SceneManager.LoadScene("1");
        }
    }
}
