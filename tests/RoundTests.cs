/*
 * Drives a round through the Player helpers: each test opens the game signed in, picks a
 * difficulty, then types letters into slots and clicks buttons. Results are read from letter
 * positions (y below 0 means waiting, row 5 means placed), GlobalVariables and the screen text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The round's buttons: Clear, Shuffle, hints, Validate, Quit and the rewarded ad.</summary>
public class RoundTests : Player
{
    [Fact]
    public void ClearSendsEveryLetterBackAndManyClearsStayWithinTheLetterArray()
    {
        Open("Ann");
        Do("click Play", "click Easy");
        // Eight words of at least four letters place more letters than letterArray2 holds.
        for (int i = 0; i < 8; i++)
        {
            // The waiting letters are rebuilt after each Clear, so typing the same word again must
            // find all its letters.
            Type("Slot1", Words()[0]);
            Do("click Clear");
            // Every letter back at y below 0 means Clear returned them all.
            Assert.Equal(Letters().Length, Waiting().Length);
            Assert.Equal(" ", GlobalVariables.word1);
        }
    }

    [Fact]
    public void ShuffleMovesEveryWaitingLetterToAnotherWaitingPlace()
    {
        Open("Ann");
        Do("click Play", "click Hard");
        // One placed letter stays in row 5, which Shuffle must leave alone.
        Type("Slot1", Words()[0].Substring(0, 1));
        var waiting = Waiting();
        var places = waiting.Select(l => l.transform.position).ToArray();
        Do("click Shuffle");
        Assert.Equal(Words()[0].Substring(0, 1), Placed(5));
        // Each waiting letter moves, while the sorted places below stay the same set.
        Assert.All(waiting.Zip(places), p => Assert.NotEqual(p.Second, p.First.transform.position));
        Assert.Equal(places.OrderBy(p => p.x).ThenBy(p => p.y), waiting.Select(l => l.transform.position).OrderBy(p => p.x).ThenBy(p => p.y));
    }

    [Fact]
    public void AHintPlacesTheFirstAndFourthLettersAndTheRestCompleteTheWord()
    {
        Open("Ann");
        Do("click Play", "click Easy");
        string word = Words()[0];
        Do("click Hint1");
        // With hintTotal at zero the hint places nothing.
        Assert.Equal("", Placed(5));

        GlobalVariables.hintTotal = 1;
        string screen = Do("click Hint1");
        Assert.Contains("hints: 0", screen);
        // The hinted letters stand at x 1 and 4, the first and fourth places of the row.
        Assert.Equal(new[] { 1.0, 4.0 }, Letters().Where(l => l.transform.position.y > 0).Select(l => System.Math.Round(l.transform.position.x)).OrderBy(x => x));
        Assert.Equal(word.Substring(0, 1) + word[3], Placed(5));
        // For PLANET the hint placed P and N; typing LA then ET fills the gaps.
        Type("Slot1", word.Substring(1, 2) + word.Substring(4));
        Assert.Equal(word, Placed(5));
        Assert.Equal(word, GlobalVariables.word1);
        Assert.Contains("score: 1", Do("click Validate"));
    }

    [Fact]
    public void AWrongWordChangesNothingAndRightWordsScoreAndOpenTheNextPuzzleOfTheLevel()
    {
        Open("Ann");
        Do("click Play", "click Hard");
        var round = Round();
        string[] words = Words();
        Type("Slot1", words[0]);
        Type("Slot2", words[1]);
        // Dropping the first letter makes the third word wrong.
        Type("Slot3", words[2].Substring(1));
        string screen = Do("click Validate");
        // The same GameControl shows the puzzle did not advance.
        Assert.Same(round, Round());
        Assert.Equal(0, GlobalVariables.score);
        Assert.Equal(words[2].Substring(1), GlobalVariables.word3);

        Do("click Clear");
        screen = Solve();
        // A new GameControl with a third slot and no Easy button means the next puzzle of this
        // level.
        Assert.NotSame(round, Round());
        Assert.Contains("score: 3", screen);
        Assert.Contains("Slot3", screen);
        Assert.DoesNotContain("Easy", screen);
        Assert.Equal(Letters().Length, Waiting().Length);
    }

    [Fact]
    public void QuitHidesTheBoardAndTheRoundDoesNothingMore()
    {
        Open("Ann");
        Do("click Play", "click Easy");
        var letters = Letters();
        string screen = Do("click Quit");
        Assert.DoesNotContain("Slot1", screen);
        Assert.Contains("Exit", screen);
        // With clear set, the Ad click after Quit must still leave the same letters.
        GlobalVariables.clear = true;
        Do("click Ad");
        Assert.Equal(letters, Letters());
    }

    [Fact]
    public void AFinishedRewardedAdGivesThreeHints()
    {
        Open("Ann");
        Do("click Play", "click Easy");
        Assert.Contains("hints: 3", Do("click Ad"));
    }
}
