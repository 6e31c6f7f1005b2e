/*
 * Fetches and shows three online leaderboards, one per difficulty, and uploads a new score to the
 * board that matches the current level. On start, DownloadHighscores points the shared code and
 * address fields at each board in turn and starts a download coroutine after each change. Each
 * coroutine builds its request before its first yield, so it keeps the codes set just before it
 * was started. Each finished download is parsed into name and score rows and written into that
 * board's three text columns. The rows are also used to find the player's rank, which is merged
 * into one shared ranking line. The boards can finish in any order, so the Easy formatter keeps
 * any Normal and Hard parts already present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
 
/// <summary>
/// Serializable so that arrays of these entries can be shown in the Unity inspector.
/// </summary>
[System.Serializable]
public struct HighscoreMenu {
	public string username;
	public int score;
	public HighscoreMenu(string _username, int _score) {
		username = _username;
		score = _score;
	}
}

public class HighScoresMenu : MonoBehaviour {

	/// <summary>
	/// Shared by all three formatters, and each one replaces it with its own parsed list, so it
	/// holds whichever board was formatted last.
	/// </summary>
	public HighscoreMenu[] highscoresList;

	public Text rankText;
	public Text nameText;
	public Text scoreText;

	public Text rankTextNormal;
	public Text nameTextNormal;
	public Text scoreTextNormal;

	public Text rankTextHard;
	public Text nameTextHard;
	public Text scoreTextHard;

	/// <summary>
	/// One line that joins the player's rank on every board: the Easy part leads, and the Normal
	/// and Hard parts follow, each prefixed by five spaces.
	/// </summary>
	public Text ranking;
	/// <summary>
	/// Each board's rows are compared against this text to find the player's rank.
	/// </summary>
	public Text usernameText; 

	static Dictionary<string, int> ln = new Dictionary<string, int>();

	#region Database References
	/// <summary>
	/// These fields select the current board, and every upload and download reads them when it
	/// builds its request, so they must be set first.
	/// </summary>
	private string privateCode = "YOUR_EASY_PRIVATE_CODE";
	private string publicCode = "YOUR_EASY_PUBLIC_CODE";
	private string webURL = "http://dreamlo.com/lb/";
	#endregion

    


    // Use this for initialization
    void Start () {
		print ("downloading");
		DownloadHighscores();
    }
	
	// Update is called once per frame
	void Update () {
			
	}
    

    public void AddNewHighscore(string username, int score) {
        // Chooses the board from the current level name. Any other name leaves the codes from the
        // last assignment in place, so the score goes to that board.
        switch (GlobalVariables.levelName)
        {
            case "Easy":
            privateCode = "YOUR_EASY_PRIVATE_CODE";
            publicCode = "YOUR_EASY_PUBLIC_CODE";
            webURL = "http://dreamlo.com/lb/";
                break;
            case "Normal":
            privateCode = "YOUR_NORMAL_PRIVATE_CODE";
            publicCode = "YOUR_NORMAL_PUBLIC_CODE";
            webURL = "http://dreamlo.com/lb/";
                break;
            case "Hard":
            privateCode = "YOUR_HARD_PRIVATE_CODE";
            publicCode = "YOUR_HARD_PUBLIC_CODE";
            webURL = "http://dreamlo.com/lb/";
                break;
            default:
                break;
        }
		StartCoroutine (	UploadNewHighscore (username, score));
	}

	IEnumerator UploadNewHighscore(string username, int score) {
		// The name is URL-escaped so that spaces or slashes stay inside one path segment; for
		// example, name ann and score 50 end the path with add/ann/50.
		WWW www = new WWW (webURL + privateCode + "/add/" + WWW.EscapeURL (username) + "/" + score);

		yield return www;

		// An empty error string means the request succeeded; either way the only result is a log
		// line.
		if (string.IsNullOrEmpty (www.error)) {
			print ("Upload Successful");
		} else {
			print ("Error uploading: " + www.error);
		}
	}

	public void DownloadHighscores() {
        //EASY RANK
        
        privateCode = "YOUR_EASY_PRIVATE_CODE";
		publicCode = "YOUR_EASY_PUBLIC_CODE";
		webURL = "http://dreamlo.com/lb/";
        // Starting a coroutine by name runs it up to its first yield at once, so the request
        // captures the Easy codes before the next block overwrites them.
        StartCoroutine("DownloadHighscoresFromDatabase");
        StartCoroutine("DownloadHighscoresFromDatabase");

        //Normal RANK

        privateCode = "YOUR_NORMAL_PRIVATE_CODE";
        publicCode = "YOUR_NORMAL_PUBLIC_CODE";
        webURL = "http://dreamlo.com/lb/";
        // Each start must come right after its own codes are set, because the next assignments
        // change the shared fields immediately.
        StartCoroutine("DownloadHighscoresFromDatabaseNormal");


        //Hard RANK

        privateCode = "YOUR_HARD_PRIVATE_CODE";
        publicCode = "YOUR_HARD_PUBLIC_CODE";
        webURL = "http://dreamlo.com/lb/";
        StartCoroutine("DownloadHighscoresFromDatabaseHard");
    }
    
    IEnumerator DownloadHighscoresFromDatabase() {
        // Cleared before each attempt, so the flag stays set only if this request fails.
        GlobalVariables.downloadScoreError = false;
		WWW www = new WWW (webURL + publicCode + "/pipe/");
		yield return www;

		if (string.IsNullOrEmpty (www.error)) {
			FormatHighscores (www.text);
        } else {
            GlobalVariables.downloadScoreError = true;
            // On failure the whole ranking line is replaced, which drops any Normal or Hard part
            // already there; Normal and Hard failures only log.
            ranking.text = "Please signin with your Google Play account to see your rank";
            print ("Error Downloading: " + www.error);
		}
	}

	void FormatHighscores(string textStream) {
		rankText.text = ("Rank");
		nameText.text = ("Name");
		scoreText.text = ("Score");

		int rank = 0;
		int userRank = 0;

		// The body holds one name|score entry per line, and the empty piece from a trailing
		// newline is dropped; for example, ann|50\nbob|40\n gives two entries.
		string[] entries = textStream.Split (new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		highscoresList = new HighscoreMenu[entries.Length];
		for (int i = 0; i < entries.Length; i ++) {
            
			string[] entryInfo = entries[i].Split (new char[] { '|' });
			string username = entryInfo [0];
			// A missing second field or a non-numeric score throws here, which ends the coroutine
			// before any rank is written.
			int score = int.Parse (entryInfo [1]);
			highscoresList [i] = new HighscoreMenu (username, score);
			print (highscoresList [i].username + ": " + highscoresList [i].score);

			// Rank is the 1-based row position, so the example above gives the columns Rank/1/2,
			// Name/ann/bob and Score/50/40.
			rank = rank + 1;
            
			rankText.text = (rankText.text + "\n" + rank.ToString ());
			nameText.text = (nameText.text + "\n" + highscoresList [i].username);
			scoreText.text = (scoreText.text + "\n" + highscoresList [i].score.ToString ());
		

			// The comparison is exact. If the name appears more than once, the last row wins; no
			// match leaves userRank at 0, which is shown as Unranked.
			if (highscoresList [i].username == usernameText.text) {
				userRank = rank;
			}
        }

		// The Normal and Hard ranks may have landed first: they stay after the Easy rank.
		string otherRanks = ranking.text.Contains ("     ") ? ranking.text.Substring (ranking.text.IndexOf ("     ")) : "";
		// If Normal arrived first with rank 3, otherRanks is "     NORMAL Rank: 3", and a player
		// in row 1 gets "EASY Rank: 1     NORMAL Rank: 3".
		if (userRank > 0) {
			ranking.text = ("EASY Rank: " + userRank.ToString () + otherRanks); 
		} else {
			ranking.text = ("EASY Rank: Unranked" + otherRanks);
		}
	}

    /**** NORMAL ****/

    IEnumerator DownloadHighscoresFromDatabaseNormal()
    {
        WWW www = new WWW(webURL + publicCode + "/pipe/");
        yield return www;

        if (string.IsNullOrEmpty(www.error))
            FormatHighscoresNormal(www.text);
        else
        {
            print("Error Downloading: " + www.error);
        }

    }

    /// <summary>
    /// Uses the same parse as the Easy formatter but writes the Normal columns and appends its rank
    /// instead of rewriting the line.
    /// </summary>
    void FormatHighscoresNormal(string textStream)
    {
        rankTextNormal.text = ("Rank");
        nameTextNormal.text = ("Name");
        scoreTextNormal.text = ("Score");

        int rank = 0;
        int userRank = 0;

        string[] entries = textStream.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        highscoresList = new HighscoreMenu[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {

            string[] entryInfo = entries[i].Split(new char[] { '|' });
            string username = entryInfo[0];
            int score = int.Parse(entryInfo[1]);
            highscoresList[i] = new HighscoreMenu(username, score);
            print(highscoresList[i].username + ": " + highscoresList[i].score);

            rank = rank + 1;


            rankTextNormal.text = (rankTextNormal.text + "\n" + rank.ToString());
            nameTextNormal.text = (nameTextNormal.text + "\n" + highscoresList[i].username);
            scoreTextNormal.text = (scoreTextNormal.text + "\n" + highscoresList[i].score.ToString());


            if (highscoresList[i].username == usernameText.text)
            {
                userRank = rank;
            }
        }

        if (userRank > 0)
        {
            // Appends to whatever the line already holds, so if this arrives before Easy, this
            // part sits first until the Easy formatter rewrites the front.
            ranking.text = (ranking.text + "     NORMAL Rank: " + userRank.ToString());
        }
        else
        {
            ranking.text = (ranking.text + "     NORMAL Rank: Unranked");
        }
    }

    /**** HARD ****/
    IEnumerator DownloadHighscoresFromDatabaseHard()
    {
        WWW www = new WWW(webURL + publicCode + "/pipe/");
        yield return www;

        if (string.IsNullOrEmpty(www.error))
            FormatHighscoresHard(www.text);
        else
        {
            print("Error Downloading: " + www.error);
        }

    }

    /// <summary>
    /// Uses the same parse again for the Hard columns and appends a five-space-prefixed part in the
    /// same way as Normal.
    /// </summary>
    void FormatHighscoresHard(string textStream)
    {
        rankTextHard.text = ("Rank");
        nameTextHard.text = ("Name");
        scoreTextHard.text = ("Score");

        int rank = 0;
        int userRank = 0;

        string[] entries = textStream.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        highscoresList = new HighscoreMenu[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {

            string[] entryInfo = entries[i].Split(new char[] { '|' });
            string username = entryInfo[0];
            int score = int.Parse(entryInfo[1]);
            highscoresList[i] = new HighscoreMenu(username, score);
            print(highscoresList[i].username + ": " + highscoresList[i].score);

            rank = rank + 1;


            rankTextHard.text = (rankTextHard.text + "\n" + rank.ToString());
            nameTextHard.text = (nameTextHard.text + "\n" + highscoresList[i].username);
            scoreTextHard.text = (scoreTextHard.text + "\n" + highscoresList[i].score.ToString());


            if (highscoresList[i].username == usernameText.text)
            {
                userRank = rank;
            }
        }

        if (userRank > 0)
        {
            ranking.text = (ranking.text + "     HARD Rank: " + userRank.ToString());
        }
        else
        {
            ranking.text = (ranking.text + "     HARD Rank: Unranked");
        }
    }
}
