/*
 * Drives the main menu and the puzzle scene through click commands and checks the screen and
 * GlobalVariables. The letters come from random words, so tests read the words and waiting letters
 * back instead of fixing them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, choosing a level, picking slots and placing letters.</summary>
public class PlayTests : Player
{
    [Fact]
    public void SignInShowsThePlayersNameAndASpaceWithoutOne()
    {
        Open("Ann");
        Assert.Equal("Ann", GlobalVariables.username);
        Assert.Contains("player: Ann", Game.Screen());
        Open(null);
        Assert.Equal(" ", GlobalVariables.username);
    }

    [Fact]
    public void PlayOpensTheLevelMenu()
    {
        Open("Ann");
        string screen = Do("click Play");
        Assert.StartsWith("scene 1", screen);
        Assert.Contains("Easy  Normal  Hard", screen);
        // The board's slot object is inactive until a level is chosen, and Game.Screen shows only
        // active objects.
        Assert.DoesNotContain("Slot1", screen);
    }

    [Theory]
    [InlineData("Easy", 1)]
    [InlineData("Normal", 2)]
    [InlineData("Hard", 3)]
    public void ALevelClosesTheMenuAndShowsItsSlotsAndTheLettersOfItsWords(string level, int words)
    {
        Open("Ann");
        string screen = Do("click Play", "click " + level);
        Assert.DoesNotContain("Easy", screen);
        for (int n = 1; n <= 3; n++)
        {
            // Slot1 to Slot3 each sit in their own group, and only as many groups are shown as the
            // level has words.
            Assert.Equal(n <= words, screen.Contains("Slot" + n));
        }
        Assert.Equal(words, Words().Length);
        // MakeLetters mixes the letters, so both sides are sorted before they are compared.
        Assert.Equal(string.Concat(Words()).OrderBy(c => c), Waiting().Select(l => l.name[0]).OrderBy(c => c));
        // Each letter's name has its index added, so no two names match.
        Assert.Equal(Letters().Length, Letters().Select(l => l.name).Distinct().Count());
    }

    [Fact]
    public void APickedSlotHasTheDotAndTakesTheLetters()
    {
        Open("Ann");
        Do("click Play", "click Normal");
        Type("Slot2", Words()[1].Substring(0, 1));
        string[] rows = Game.Screen().Split('\n');
        Assert.Contains(rows, row => row.StartsWith("Slot2  dot  " + Words()[1][0]));
        // Slot1's row keeps only its hint, which shows that the letter went to Slot2.
        Assert.Contains("Slot1  Hint1", rows);
    }

    [Fact]
    public void LettersFillTheSlotInOrderUpToTheWordsLengthAndEightInSlot4()
    {
        Open("Ann");
        Do("click Play", "click Hard");
        string word = Words()[0];
        Type("Slot1", word);
        Assert.Equal(word, GlobalVariables.word1);
        Assert.Equal(word, Placed(5));
        // A letter beyond the word's length is not taken.
        Do("click " + Waiting()[0].name);
        Assert.Equal(word, Placed(5));

        Do("click Clear");
        // Nine letters are offered, but Slot4 holds only eight.
        Type("Slot4", string.Concat(Waiting().Take(9).Select(l => l.name[0])));
        Assert.Equal(8, Placed(2).Length);
    }

    [Fact]
    public void EscapeReturnsToTheMainMenu()
    {
        Open("Ann");
        Do("click Play", "click Easy");
        Assert.StartsWith("scene MainMenu", Do("escape"));
    }
}
