using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs a round: picks the level's words, lays their letters out mixed in the spawn area, and answers
/// the flags that the Clear, Shuffle, Hint and Validate buttons set in GlobalVariables.
/// </summary>
public class GameControl : MonoBehaviour {

    public GameObject letter;

    string[] wordList = {
        "GAME", "WORD", "TREE", "LAMP", "BIRD", "STONE", "RIVER", "PLANT", "CLOUD", "BREAD",
        "GARDEN", "PUZZLE", "WINDOW", "ORANGE", "CASTLE", "KITCHEN", "BLANKET", "MORNING",
        "ELEPHANT", "MOUNTAIN", "SANDWICH", "BUTTERFLY", "CHOCOLATE", "TELEPHONE", "WATERMELON"
    };
    string[] levelWords;
    List<GameObject> letters = new List<GameObject>();
    GlobalVariables globals;

    // Use this for initialization
    void Start() {
        globals = GetComponent<GlobalVariables>();
        // closeMenu holds the level's number of slot groups: one word for each.
        levelWords = new string[GlobalVariables.closeMenu];
        for (int i = 0; i < levelWords.Length; i++) {
            string word = wordList[Random.Range(0, wordList.Length)];
            while (System.Array.IndexOf(levelWords, word) >= 0) {
                word = wordList[Random.Range(0, wordList.Length)];
            }
            levelWords[i] = word;
        }
        GlobalVariables.word1Count = levelWords[0].Length;
        GlobalVariables.word2Count = levelWords.Length > 1 ? levelWords[1].Length : 0;
        GlobalVariables.word3Count = levelWords.Length > 2 ? levelWords[2].Length : 0;
        // The letters are laid out by the clear below, in the first Update.
        GlobalVariables.clear = true;
    }

    // Update is called once per frame
    void Update() {
        globals.hintText.text = GlobalVariables.hintTotal.ToString();
        if (GlobalVariables.quits) {
            return;
        }

        if (GlobalVariables.clear) {
            GlobalVariables.clear = false;
            MakeLetters();
        }

        if (GlobalVariables.shuffle) {
            GlobalVariables.shuffle = false;
            List<GameObject> waiting = letters.FindAll(l => l.transform.position.y < 0);
            List<Vector3> places = waiting.ConvertAll(l => l.transform.position);
            Mix(places);
            for (int i = 0; i < waiting.Count; i++) {
                waiting[i].transform.position = places[i];
            }
        }

        if (GlobalVariables.hint) {
            GlobalVariables.hint = false;
            GiveHint(GlobalVariables.hintName[4] - '1');
        }

        // A hinted word's fourth letter already stands in its place: count it there, and send the
        // player's next letter to the fifth place.
        SkipHintedLetter(GlobalVariables.hint1Flag, ref GlobalVariables.slot1Index, ref GlobalVariables.word1, 0);
        SkipHintedLetter(GlobalVariables.hint2Flag, ref GlobalVariables.slot2Index, ref GlobalVariables.word2, 1);
        SkipHintedLetter(GlobalVariables.hint3Flag, ref GlobalVariables.slot3Index, ref GlobalVariables.word3, 2);

        if (GlobalVariables.validate) {
            GlobalVariables.validate = false;
            string[] placed = { GlobalVariables.word1, GlobalVariables.word2, GlobalVariables.word3 };
            for (int i = 0; i < levelWords.Length; i++) {
                if (placed[i] != levelWords[i]) {
                    return;
                }
            }
            GlobalVariables.score += levelWords.Length;
            GlobalVariables.continueFlag = true;
            SceneManager.LoadScene("1");
        }
    }

    /// <summary>
    /// Puts every letter of the level's words, mixed, in the spawn area, in place of the old ones.
    /// </summary>
    void MakeLetters() {
        foreach (GameObject old in letters) {
            Destroy(old);
        }
        letters.Clear();
        GlobalVariables.la2Index = 0;
        System.Array.Clear(GlobalVariables.letterArray2, 0, GlobalVariables.letterArray2.Length);
        GlobalVariables.hint1Flag = false;
        GlobalVariables.hint2Flag = false;
        GlobalVariables.hint3Flag = false;

        List<char> mixed = new List<char>(string.Concat(levelWords));
        Mix(mixed);
        Vector3 spawn = globals.letterSpawn.transform.position;
        for (int i = 0; i < mixed.Count; i++) {
            GameObject made = Instantiate(letter, new Vector3(spawn.x + i % 10, spawn.y - i / 10, spawn.z), Quaternion.identity);
            // LetterControl reads the letter from the first character of the name.
            made.name = mixed[i].ToString() + i;
            made.transform.parent = globals.letterSpawn.transform;
            letters.Add(made);
        }
    }

    /// <summary>
    /// Sends the word's first and fourth letters to its slot, when hints are left and the slot is
    /// still empty.
    /// </summary>
    void GiveHint(int word) {
        string[] placed = { GlobalVariables.word1, GlobalVariables.word2, GlobalVariables.word3 };
        if (GlobalVariables.hintTotal <= 0 || word >= levelWords.Length || placed[word] != " ") {
            return;
        }
        GlobalVariables.firstLetter = levelWords[word].Substring(0, 1);
        GlobalVariables.fourthLetter = levelWords[word].Substring(3, 1);
        GameObject first = letters.Find(l => l.transform.position.y < 0 && l.name.StartsWith(GlobalVariables.firstLetter));
        GameObject fourth = letters.Find(l => l != first && l.transform.position.y < 0 && l.name.StartsWith(GlobalVariables.fourthLetter));
        if (first != null && fourth != null) {
            first.SendMessage("OnMouseOver2");
            fourth.SendMessage("OnMouseOver3");
            GlobalVariables.hintTotal--;
        }
    }

    void SkipHintedLetter(bool hinted, ref int slotIndex, ref string word, int wordIndex) {
        if (hinted && slotIndex == 4) {
            word = word + levelWords[wordIndex].Substring(3, 1);
            slotIndex = 5;
        }
    }

    /// <summary>
    /// Mixes the list so that every entry leaves its place (Sattolo's shuffle).
    /// </summary>
    void Mix<T>(List<T> list) {
        for (int i = list.Count - 1; i > 0; i--) {
            int j = Random.Range(0, i);
            T kept = list[i];
            list[i] = list[j];
            list[j] = kept;
        }
    }
}
