using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as a player does: the example's scenes and typed commands.</summary>
public abstract class Player
{
    /// <summary>The leaderboard replacement's port; the game reaches it through http_proxy.</summary>
    protected static readonly int port;
    protected StringWriter printed;

    static Player()
    {
        var probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
    }

    /// <summary>Starts the game anew on its main menu, signed in as name, or not when it is null.</summary>
    protected void Open(string name)
    {
        Environment.SetEnvironmentVariable("PLAYER_NAME", name);
        GlobalVariables.score = GlobalVariables.score2 = GlobalVariables.hintTotal = 0;
        GlobalVariables.continueFlag = false;
        GlobalVariables.levelName = " ";
        Console.SetOut(printed = new StringWriter());
        Game.Start();
    }

    /// <summary>Plays the commands and answers the screen.</summary>
    protected static string Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Game.Command(command);
        }
        return Game.Screen();
    }

    protected static GameControl Round() => Host.objects.Select(o => o.GetComponent<GameControl>()).First(c => c != null);

    /// <summary>The words that the round hides.</summary>
    protected static string[] Words() =>
        (string[])typeof(GameControl).GetField("levelWords", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Round());

    protected static GameObject[] Letters() => Host.objects.Where(o => o.GetComponent<LetterControl>() != null).ToArray();

    protected static GameObject[] Waiting() => Letters().Where(l => l.transform.position.y < 0).ToArray();

    /// <summary>The letters standing in the row at y, left to right.</summary>
    protected static string Placed(int y) =>
        string.Concat(Letters().Where(l => Math.Round(l.transform.position.y) == y).OrderBy(l => l.transform.position.x).Select(l => l.name[0]));

    /// <summary>Picks the slot and clicks a waiting letter for each of the given letters.</summary>
    protected static void Type(string slot, string letters)
    {
        Game.Command("click " + slot);
        foreach (char letter in letters)
        {
            Game.Command("click " + Waiting().First(l => l.name[0] == letter).name);
        }
    }

    /// <summary>Fills every slot of the round with its word and validates.</summary>
    protected static string Solve()
    {
        var words = Words();
        for (int i = 0; i < words.Length; i++)
        {
            Type("Slot" + (i + 1), words[i]);
        }
        return Do("click Validate");
    }
}
