/*
 * Covers the round from a solved level through Exit and the Leaderboard stub to the main menu's
 * rankings, plus the cases where nothing is sent. The dreamlo addresses below reach the in-memory
 * Leaderboard, and each test reads the board back through Entries.
 */
using System.Net;
using UnityEngine;
using Xunit;

/// <summary>Exit, the score's upload and download, and the main menu's rankings.</summary>
public class LeaderboardTests : Player
{
    const string Board = "http://dreamlo.com/lb/";

    /// <summary>
    /// Reads a board as its "name|score" lines, best first, and gives "" for an empty board.
    /// </summary>
    static string Entries(string publicCode) => new WWW(Board + publicCode + "/pipe/").text;

    [Fact]
    public void ASolvedRoundExitedReachesTheBoardsAndTheMainMenuRanksThePlayer()
    {
        using HttpListener server = Leaderboard.Start(port);
        // Seeds Bob with 7 on the easy board, so Ann's score should rank second.
        new WWW(Board + "YOUR_EASY_PRIVATE_CODE/add/Bob/7");
        Open("Ann");
        Do("click Play", "click Easy");
        Solve();
        string screen = Do("click Exit");
        // Solving Easy adds one point, since the score grows by the level's word count.
        Assert.Contains("Reported score 1 to LEADERBOARD_ID_EASY", printed.ToString());
        Assert.DoesNotContain("An ad showed", printed.ToString());
        Assert.Contains("score: 0", screen);
        Assert.Contains("Easy  Normal  Hard", screen);
        // The stub orders a board by score, highest first, so Bob's 7 comes before Ann's 1.
        Assert.Equal("Bob|7\nAnn|1\n", Entries("YOUR_EASY_PUBLIC_CODE"));

        screen = Do("escape");
        Assert.Contains("ranking: EASY Rank: 2     NORMAL Rank: Unranked     HARD Rank: Unranked", screen);
        // Game.Screen writes each newline in a Text as " / ", so these are three-line columns with
        // a header.
        Assert.Contains("rankEasy: Rank / 1 / 2  nameEasy: Name / Bob / Ann  scoreEasy: Score / 7 / 1", screen);
    }

    [Fact]
    public void NothingIsSentWithoutSignInOrWithoutScoreAndAnAdShowsFromTen()
    {
        using HttpListener server = Leaderboard.Start(port);
        // Without a name, sign-in fails and the username is a single space.
        Open(null);
        Do("click Play", "click Normal");
        GlobalVariables.score = 10;
        Do("click Exit");
        Assert.Contains("An ad showed", printed.ToString());
        Assert.DoesNotContain("Reported", printed.ToString());

        Open("Ann");
        Do("click Play", "click Normal", "click Exit");
        Assert.DoesNotContain("An ad showed", printed.ToString());
        Assert.DoesNotContain("SaveMyScore", printed.ToString());
        // No entry was added, so the stub answers an empty board with "".
        Assert.Equal("", Entries("YOUR_NORMAL_PUBLIC_CODE"));
    }

    [Fact]
    public void TheMenusUploadGoesToTheLevelsBoardAndDownloadPrintsIt()
    {
        using HttpListener server = Leaderboard.Start(port);
        Open("Ann");
        // Set before the menu's upload, so the score goes to the hard board.
        GlobalVariables.levelName = "Hard";
        Host.objects.Find(o => o.name == "HighScoresMenu").GetComponent<HighScoresMenu>().AddNewHighscore("Bob Ray", 4);
        Assert.Equal("Bob Ray|4\n", Entries("YOUR_HARD_PUBLIC_CODE"));

        Do("click Play");
        var scores = Host.objects.Find(o => o.name == "GameControl").GetComponent<HighScores>();
        scores.AddNewHighscore("Ann", 6);
        scores.DownloadHighscores();
        Host.Frame();
        // Line endings are normalised because console output may use "\r\n".
        Assert.Contains("Ann: 6\nBob Ray: 4", printed.ToString().ReplaceLineEndings("\n"));
    }

    [Fact]
    public void WithoutTheServerTheRankingAsksToSignIn()
    {
        // No Leaderboard is started in this test, so the menu's requests find no board.
        Open("Ann");
        Assert.Contains("ranking: Please signin with your Google Play account to see your rank", Game.Screen());
    }
}
