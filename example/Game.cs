// The host's part, which Unity plays for the game: builds the scenes "MainMenu" and "1" from the
// project's classes, opens "MainMenu" and plays typed commands (click NAME, escape), printing the
// screen after each.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line.Trim());
            Console.WriteLine(Screen());
        }
    }

    /// <summary>Registers the scenes and opens the main menu.</summary>
    public static void Start()
    {
        Host.scenes["MainMenu"] = MainMenu;
        Host.scenes["1"] = Level;
        SceneManager.LoadScene("MainMenu");
        Settle();
    }

    /// <summary>Plays one command: the mouse over NAME with the left button down, or Escape.</summary>
    public static void Command(string line)
    {
        if (line.StartsWith("click "))
        {
            Host.mouseOver = Host.objects.Find(o => o.name == line.Substring(6) && o.activeInHierarchy);
            if (Host.mouseOver == null)
            {
                Console.WriteLine("Nothing here is named " + line.Substring(6));
                return;
            }
            Host.button = "Fire1";
        }
        else if (line == "escape")
        {
            Host.button = "Cancel";
        }
        else
        {
            Console.WriteLine("Commands: click NAME, escape");
            return;
        }
        Settle();
    }

    /// <summary>Runs frames until nothing has moved or changed for three frames and no request waits.</summary>
    static void Settle()
    {
        string last = null;
        for (int still = 0, frames = 0; still < 3 && frames < 1000; frames++)
        {
            Host.Frame();
            string now = string.Concat(Host.objects.Select(o => o.name + o.activeInHierarchy + o.transform.position.x + "," + o.transform.position.y + o.GetComponent<Text>()?.text));
            still = now == last && !Host.busy ? still + 1 : 0;
            last = now;
        }
    }

    /// <summary>
    /// The scene, then the active objects that can be clicked, the dot and the Texts, as rows from
    /// top to bottom, each from left to right.
    /// </summary>
    public static string Screen()
    {
        var shown = Host.objects.Where(o => o.activeInHierarchy && (o.name == "dot" || o.GetComponent<Text>() != null
            || o.GetComponent<Button>() != null || o.GetComponent<MonoBehaviour>()?.GetType().GetMethod("OnMouseOver", BindingFlags.Instance | BindingFlags.NonPublic) != null));
        var rows = shown.GroupBy(o => Math.Round(o.transform.position.y)).OrderByDescending(row => row.Key)
            .Select(row => string.Join("  ", row.OrderBy(o => o.transform.position.x).Select(o =>
                o.GetComponent<Text>() is Text text ? o.name + ": " + text.text.Replace("\n", " / ") : o.name)));
        return "scene " + Host.scene + "\n" + string.Join("\n", rows) + "\n";
    }

    static GameObject Place(string name, float x, float y, GameObject parent = null)
    {
        var placed = new GameObject(name);
        placed.transform.position = new Vector3(x, y, 0);
        placed.transform.parent = parent?.transform;
        return placed;
    }

    static Text Label(string name, float x, float y) => Place(name, x, y).AddComponent<Text>();

    static void MainMenu()
    {
        var menu = new GameObject("HighScoresMenu").AddComponent<HighScoresMenu>();
        Place("Play", 0, 5).AddComponent<PlayControl>().usernameText = menu.usernameText = Label("player", 0, 4);
        menu.ranking = Label("ranking", 0, 3);
        menu.rankText = Label("rankEasy", 0, 2);
        menu.nameText = Label("nameEasy", 1, 2);
        menu.scoreText = Label("scoreEasy", 2, 2);
        menu.rankTextNormal = Label("rankNormal", 0, 1);
        menu.nameTextNormal = Label("nameNormal", 1, 1);
        menu.scoreTextNormal = Label("scoreNormal", 2, 1);
        menu.rankTextHard = Label("rankHard", 0, 0);
        menu.nameTextHard = Label("nameHard", 1, 0);
        menu.scoreTextHard = Label("scoreHard", 2, 0);
    }

    /// <summary>
    /// The puzzle: score, hints, Exit and Ad on top, the level menu, then the board (hidden until a
    /// level is chosen) with a row for each slot, its buttons, and the letters' spawn area below 0.
    /// </summary>
    static void Level()
    {
        var control = new GameObject("GameControl");
        var globals = control.AddComponent<GlobalVariables>();
        var game = control.AddComponent<GameControl>();
        game.enabled = false;
        control.AddComponent<HighScores>();
        // The letter prefab is an asset, not a part of the scene.
        game.letter = new GameObject("Letter");
        game.letter.AddComponent<LetterControl>();
        Host.objects.Remove(game.letter);

        globals.scoretext = Label("score", 0, 7);
        globals.hintText = Label("hints", 1, 7);
        Place("Exit", 2, 7).AddComponent<ExitControl>();
        var ad = Place("Ad", 3, 7);
        ad.AddComponent<Button>().onClick.AddListener(ad.AddComponent<PlayAd>().ShowAd);

        globals.level = globals.levels = Place("Levels", 0, 6);
        globals.slot = Place("slot", 0, 0);
        globals.slot.SetActive(false);
        globals.letterSpawn = Place("letterSpawn", 0, -2);
        globals.letterSpawn.SetActive(false);
        var groups = new GameObject[5];
        var places = new Transform[5][];
        for (int n = 0; n < 5; n++)
        {
            float y = 5 - n;
            groups[n] = n < 3 ? Place("slot" + "ABC"[n], 0, y, globals.slot) : globals.slot;
            Place("Slot" + (n + 1), 0, y, groups[n]).AddComponent<SlotControl>();
            places[n] = new Transform[11];
            for (int i = 1; i <= 10; i++)
            {
                places[n][i] = Place(i.ToString(), i, y, groups[n]).transform;
            }
            if (n < 3)
            {
                groups[n].SetActive(false);
                Place("Hint" + (n + 1), 11, y, groups[n]).AddComponent<HintControl>();
            }
        }
        (globals.slotA, globals.slotB, globals.slotC) = (groups[0], groups[1], groups[2]);
        (globals.slot1, globals.slot2, globals.slot3, globals.slot4, globals.slot5) = (places[0], places[1], places[2], places[3], places[4]);
        (globals.slot1Fourth, globals.slot2Fourth, globals.slot3Fourth) = (places[0][4], places[1][4], places[2][4]);
        globals.dotGo = Place("dot", 0, 5);

        Place("Validate", 0, -1, globals.slot).AddComponent<ValidationControl>();
        Place("Clear", 1, -1, globals.slot).AddComponent<ClearControl>();
        Place("Shuffle", 2, -1, globals.slot).AddComponent<ShuffleControl>();
        Place("Quit", 3, -1, globals.slot).AddComponent<QuitControl>().slot = globals.slot;

        string[] levelNames = { "Easy", "Normal", "Hard" };
        for (int i = 0; i < 3; i++)
        {
            var level = Place(levelNames[i], i, 6, globals.levels).AddComponent<LevelControl>();
            (level.slot, level.slotA, level.slotB, level.slotC, level.letterSpawn) = (globals.slot, globals.slotA, globals.slotB, globals.slotC, globals.letterSpawn);
        }
    }
}
