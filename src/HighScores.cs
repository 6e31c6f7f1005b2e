/*
 * Uploads the player's score to an online leaderboard, and downloads and parses the leaderboard
 * text into highscoresList. On Start, a pending score in GlobalVariables.score2 is sent under
 * GlobalVariables.username and then cleared. AddNewHighscore picks the private and public codes
 * for the difficulty in GlobalVariables.levelName, then starts the upload coroutine.
 * DownloadHighscores starts a coroutine that requests the list and passes the response body to
 * FormatHighscores.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class HighScores : MonoBehaviour {

    /// <summary>
    /// Filled only by FormatHighscores, with one entry per nonempty line of the last successful
    /// download, in the order received.
    /// </summary>
    public Highscore[] highscoresList;

    //Easy
    string privateCode = "YOUR_EASY_PRIVATE_CODE";
    string publicCode = "YOUR_EASY_PUBLIC_CODE";
    string webURL = "http://dreamlo.com/lb/";

    void Start() {
        // A username of a single space counts as unset, and score2 must be positive; score2 is
        // reset after the upload starts so a later Start does not send the same score again.
        if (GlobalVariables.username != " " && GlobalVariables.score2 > 0) {
            //Save highscore
            print("SaveMyScore");
            AddNewHighscore(GlobalVariables.username, GlobalVariables.score2);
            GlobalVariables.score2 = 0;
        }

        
    }

    // Update is called once per frame
    void Update() {
        
    }

    public void AddNewHighscore(string username, int score) {
        // An unmatched level name keeps the codes from the previous call, or the Easy initialisers
        // on the first call.
        switch (GlobalVariables.levelName) {
            case "Easy":
                //Easy
                privateCode = "YOUR_EASY_PRIVATE_CODE";
                publicCode = "YOUR_EASY_PUBLIC_CODE";
                webURL = "http://dreamlo.com/lb/";
                break;
            case "Normal":
                //Normal
                privateCode = "YOUR_NORMAL_PRIVATE_CODE";
                publicCode = "YOUR_NORMAL_PUBLIC_CODE";
                webURL = "http://dreamlo.com/lb/";
                break;
            case "Hard":
                //Hard
                privateCode = "YOUR_HARD_PRIVATE_CODE";
                publicCode = "YOUR_HARD_PUBLIC_CODE";
                webURL = "http://dreamlo.com/lb/";
                break;
        }
        StartCoroutine(UploadNewHighscore(username, score));

    }

    IEnumerator UploadNewHighscore(string username, int score) {
        // The name is URL-escaped so spaces or slashes in it cannot change the request path; the
        // score is sent as decimal text.
        WWW www = new WWW(webURL + privateCode + "/add/" + WWW.EscapeURL(username) + "/" + score);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            print("Upload Successful");
        }
        else {
            print("Error uploading: " + www.error);
        }
    }

    public void DownloadHighscores() {
        StartCoroutine("DownloadHighscoresFromDatabase");
    }

    IEnumerator DownloadHighscoresFromDatabase() {
        WWW www = new WWW(webURL + publicCode + "/pipe/");
        yield return www;

        if (string.IsNullOrEmpty(www.error)) {
            FormatHighscores(www.text);
        }
        else {
            print("Error Downloading: " + www.error);
        }
    }

    void FormatHighscores(string textStream) {
        // Example: "x|40|0\ny|25|0\n" gives two entries, because RemoveEmptyEntries drops the
        // blank piece after the trailing newline; fields after the second are ignored.
        string[] entries = textStream.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        highscoresList = new Highscore[entries.Length];

        for (int i = 0; i < entries.Length; i++) {
            string[] entryInfo = entries[i].Split(new char[] { '|' });
            string username = entryInfo[0];
            // int.Parse throws on a non-numeric second field, and a line without '|' throws on
            // entryInfo[1]; either one stops the loop and leaves the later slots null.
            int score = int.Parse(entryInfo[1]);
            highscoresList[i] = new Highscore(username, score);
            print(highscoresList[i].username + ": " + highscoresList[i].score);
        }
    }
}
