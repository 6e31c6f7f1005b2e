/*
 * Keeps game-wide state in static fields so other scripts can read and set it, and resets most of
 * it when the scene starts. When continuing a game, Start hides the level panel and reopens the
 * slot rows for the saved difficulty. Each frame, Update reads the next free position in each of
 * five slot rows from its index, moves the dot to dotPosition, and closes the level menu once
 * closeMenu is above zero.
 */
using UnityEngine;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;

public class GlobalVariables : MonoBehaviour {


	public static int slot1Index, slot2Index, slot3Index, slot4Index, slot5Index;
	public static Vector3 slot1AvailableSlot, slot2AvailableSlot, slot3AvailableSlot, slot4AvailableSlot, slot5AvailableSlot;
	public Transform[] slot1, slot2, slot3, slot4, slot5;
	public GameObject dotGo;
	public static Vector3 dotPosition;
	public static string currentSlotName;
	public static string word1, word2, word3;
	public GameObject level;
	public GameControl gameController;
	public static int la2Index;
	public static bool clear = true;
	public static int letterCounter3;
	public static bool quits;
	public static bool validate = false;
	public static int closeMenu = 0;
	public static bool letterClicked;
	public static bool hint;
	public static bool hint2;
	public static bool hint3;
	public static string hintName;
	public static string firstLetter;
	public static string fourthLetter;
	public Transform digit1;
	public GameObject zeroGo;
	public static int score, score2, word1Count, word2Count, word3Count;
	public Text scoretext;
	public Text hintText;
	public static int hintTotal;

	public Transform slot1Fourth, slot2Fourth, slot3Fourth;
	public static Vector3 slot1FourthLetter, slot2FourthLetter, slot3FourthLetter;
	public static bool hint1Flag, hint2Flag, hint3Flag;

	public GameObject levels;

	public GameObject slot, slotA, slotB, slotC, letterSpawn;

	public static bool shuffle = false;

	/// <summary>
	/// Fixed at 31 entries; Start clears every one.
	/// </summary>
	public static string[] letterArray2 = new string[31];


	public static string username;
	public static int highScore;
	public static bool continueFlag = false;
	public static string levelName = " ";
	public static bool downloadScoreError;
	// Use this for initialization
	void Start () {
		downloadScoreError = false;
		quits = false;

		// ContinueGame sets closeMenu, so the next Update hides the level menu and enables
		// gameController.
		if (continueFlag == true)
		{
			levels.SetActive(false);
			ContinueGame();
		}
		else
		{
			levels.SetActive(true);
		}

		slot1FourthLetter = slot1Fourth.position;
		slot2FourthLetter = slot2Fourth.position;
		slot3FourthLetter = slot3Fourth.position;

		hintText.text = hintTotal.ToString();

		scoretext.text = score.ToString();
		System.Array.Clear(letterArray2, 0, letterArray2.Length);
		letterCounter3 = 0;
		// gameController is assigned here, after ContinueGame runs, but it is only used in Update,
		// which runs after Start.
		gameController = GetComponent<GameControl>();
		// Each row starts at index 1, so the first position read from each slot array is element
		// 1.
		slot1Index = 1;
		slot2Index = 1;
		slot3Index = 1;
		slot4Index = 1;
		slot5Index = 1;
		word1 = " ";
		word2 = " ";
		word3 = " ";
		dotPosition = dotGo.transform.position;
		currentSlotName = "Slot1";
		la2Index = 0;
		letterClicked = false;
		hint = false;
		hint2 = false;
		hint3 = false;
		hintName = " ";
		firstLetter = " ";
		fourthLetter = " ";
		hint1Flag = false;
		hint2Flag = false;
		hint3Flag = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Indices up to 10 are read, so each slot array needs at least 11 entries once its index
		// reaches 10. Beyond 10, the last position stays cached.
		if (GlobalVariables.slot1Index <= 10)
		{
			slot1AvailableSlot = slot1[GlobalVariables.slot1Index].position;
		}
		if (GlobalVariables.slot2Index <= 10)
		{
			slot2AvailableSlot = slot2[GlobalVariables.slot2Index].position;
		}
		if (GlobalVariables.slot3Index <= 10)
		{
			slot3AvailableSlot = slot3[GlobalVariables.slot3Index].position;
		}

		if (GlobalVariables.slot4Index <= 10)
		{
			slot4AvailableSlot = slot4[GlobalVariables.slot4Index].position;
		}
		if (GlobalVariables.slot5Index <= 10)
		{
			slot5AvailableSlot = slot5[GlobalVariables.slot5Index].position;
		}

		dotGo.transform.position = dotPosition;
		// This runs every frame while closeMenu is positive, not just once.
		if (closeMenu > 0)
		{
			level.SetActive(false);
			gameController.enabled = true;
		}

		if (Input.GetButtonDown("Cancel"))
		{
			// Static fields keep their values across this scene load.
			SceneManager.LoadScene("MainMenu");
		}
	}

	void ContinueGame()
	{
		// Easy shows two slot groups, Normal three and Hard four, with closeMenu set to 1, 2 and
		// 3. Any other name, such as the default " ", opens nothing and leaves closeMenu
		// unchanged.
		switch (GlobalVariables.levelName)
		{
			case "Easy":
				slot.SetActive(true);
				slotA.SetActive(true);
				letterSpawn.SetActive(true);
				closeMenu = 1;
				break;
			case "Normal":
				slot.SetActive(true);
				slotA.SetActive(true);
				slotB.SetActive(true);
				letterSpawn.SetActive(true);
				closeMenu = 2;
				break;
			case "Hard":
				slot.SetActive(true);
				slotA.SetActive(true);
				slotB.SetActive(true);
				slotC.SetActive(true);
				letterSpawn.SetActive(true);
				closeMenu = 3;
				break;
		}
	}
}
