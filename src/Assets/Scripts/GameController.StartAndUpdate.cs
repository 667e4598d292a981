/*
 * Sets up a carrom-style board match when the scene starts, then handles camera tilting and
 * striker aiming on each frame. Start reads persisted values from PlayerPrefs (mode counters,
 * orientation, camera angle, player names, pictures and coin balances) and mode flags from
 * GameManager. It uses them to fill the score patches, place the camera and reset the round state.
 * Update lets a two-finger drag tilt the camera between 40 and 90 degrees. It also runs a chain of
 * per-frame board helpers, and on a fresh press with the striker on a baseline it turns the
 * striker toward the press. Several fields written in Start, such as theta, Coin_Rotation and
 * PlayerTurn-dependent values, are read again by Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using AdsModule;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Lazily creates the singleton: if no instance is stored, a new GameObject named
	/// "GameController" is made, this component is added to it, and that component is kept and
	/// returned.
	/// </summary>
	public static GameController Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("GameController");
				_instance = go.AddComponent<GameController>();
			}
			return _instance;
		}
	}
	void Start()
	{
		
		// On 37:18 and 2:1 screens the main slider is scaled down to 80% on both axes.
		if (AspectRatio.GetAspectRatio() == new Vector2(37 , 18))
		{
			SliderController.Instance.MainSlider.transform.localScale = new Vector2(0.8f, 0.8f);
		}
		if (AspectRatio.GetAspectRatio() == new Vector2(2 , 1))
		{
			SliderController.Instance.MainSlider.transform.localScale = new Vector2(0.8f , 0.8f);
		}
		
	    // Counts scene starts in PlayerPrefs; the incremented value is read below to widen the
	    // level choice.
	    PlayerPrefs.SetInt("ComputerCount", PlayerPrefs.GetInt("ComputerCount") + 1);
		GameManager.Instance.GameOverSentence = string.Empty;
		if (GameManager.Instance.b_Debug)
		{
			Debug.Log("GameOverSentence -1-1-1 :  " + GameManager.Instance.GameOverSentence);
			Debug.Log("GameOverSentence 000 :  " + GameManager.Instance.GameOverSentence);
			Debug.Log("b_VsComputer  :  " + GameManager.Instance.b_VsComputer);
			Debug.Log("b_LocalMode  :  " + GameManager.Instance.b_LocalMode);
			Debug.Log("b_BlackandWhite  :  " + GameManager.Instance.b_BlackandWhite);
			Debug.Log("b_Freestyle  :  " + GameManager.Instance.b_Freestyle);
			Debug.Log("Local Turn  :  " + PlayerPrefs.GetInt("LocalTurn"));
			Debug.Log("Player Turn  :  " + PlayerTurn);
		}
		ShakeVal = 0;
		// Random.Range with ints excludes the upper bound. So the level is 0–2 when b_Direct1_5 is
		// off or more than five starts are counted, and only 0–1 otherwise. For example, with
		// b_Direct1_5 on and a count of 3, only 0 or 1 can come out.
		if (!GameManager.Instance.b_Direct1_5 || PlayerPrefs.GetInt("ComputerCount") > 5)
		{
			PreSelectedLevel = UnityEngine.Random.Range(0, 3);
		}
		else
		{
			PreSelectedLevel = UnityEngine.Random.Range(0, 2);
		}
		
		ScorePatchBlinking();
		b_CallGameOver = false;
		// Clears the two labels and zeroes the two score labels on the quit window so no values
		// from an earlier match show.
		GameQuitWindow.transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = string.Empty;
		GameQuitWindow.transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = string.Empty;
		GameQuitWindow.transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = "0";
	    GameQuitWindow.transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = "0";
		GameManager.Instance.Player1Score = 0;
		GameManager.Instance.Player2Score = 0;
		// Logs an analytics screen name for the mode and rule combination; any combination other
		// than these four logs nothing here.
		if (GameManager.Instance.b_VsComputer)
		{
			if (GameManager.Instance.b_Debug)
			{
				Debug.Log("11111111");
			}
			if (GameManager.Instance.b_BlackandWhite)
			{
				if (GameManager.Instance.b_Debug)
				{
					Debug.Log("2222222");
				}
				Analytics_Manager._instance.logScreen("Comp vs Black & White Playing");
			}
			else if (GameManager.Instance.b_Freestyle)
			{
				if (GameManager.Instance.b_Debug)
				{
					Debug.Log("3333333");
				}
				Analytics_Manager._instance.logScreen("Comp vs Freestyle Playing");
			}
		}
		else if (GameManager.Instance.b_LocalMode)
		{
			if (GameManager.Instance.b_Debug)
			{
				Debug.Log("4444444");
			}
			if (GameManager.Instance.b_BlackandWhite)
			{
				if (GameManager.Instance.b_Debug)
				{
					Debug.Log("5555555");
				}
				Analytics_Manager._instance.logScreen("Local Black & White Playing");
			}
			else if (GameManager.Instance.b_Freestyle)
			{
				if (GameManager.Instance.b_Debug)
				{
					Debug.Log("66666666");
				}
				Analytics_Manager._instance.logScreen("Local Freestyle Playing");
			}
		}

		SliderPos();
		Analytics_Manager._instance.logScreen("GameScene");
		AdController.Instance.HideBanner(BannerType.Banner);
		OffImage();
		ForceCount = 0;
	    Sound_handler.Instance.GameControllerMute_all();
		// A "Tail" toss sets PositiveRoatation to 2 and turns off Coin_Rotation; the same toss
		// also schedules ComputerForce near the end of Start.
		if (GameManager.Instance.String_Toss == "Tail")
		{
			PositiveRoatation = 2;
			Coin_Rotation = false;
		}
		Sound_handler.Instance.SoundSpriteChange();
		Sound_handler.Instance.Stop_IntroSound();
		PlayerPrefs.SetInt("PLAYCOUNT", PlayerPrefs.GetInt("PLAYCOUNT") + 1);
        // On the first run (SceneCount below 1), the angle comes from the orientation: 65 for
        // orientation 1, 90 for orientation 0. Any other orientation leaves theta unchanged. The
        // angle is saved and SceneCount is set so later runs take the else branch.
        if (PlayerPrefs.GetInt("SceneCount") < 1)
		{
			if (PlayerPrefs.GetInt("Orientation") == 1)
			{
				theta = 65;
			}
			else if (PlayerPrefs.GetInt("Orientation") == 0)
			{
				theta = 90;
			}
			Camera.main.transform.eulerAngles = new Vector3(theta, 0, 0);
			// Places the camera on a circle of radius 11.5 around the board, at height
			// sin(theta)·11.5 and depth −cos(theta)·11.5. At 90 this gives y 11.5, z 0 (straight
			// overhead). At 65 it gives about y 10.42, z −4.86.
			Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Cos(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f, -(Mathf.Sin(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f));
			PlayerPrefs.SetFloat("TheataAngle", theta);
			PlayerPrefs.SetInt("SceneCount", 1);
		}
		else
		{
			if (PlayerPrefs.GetInt("Orientation") == 1)
			{
				// Later runs in orientation 1 reuse the angle last saved, including angles set by
				// the two-finger tilt in Update.
				theta = PlayerPrefs.GetFloat("TheataAngle");
			}
			else if (PlayerPrefs.GetInt("Orientation") == 0)
			{
				theta = 90;
			}
			Camera.main.transform.eulerAngles = new Vector3(theta, 0, 0);
			Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Cos(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f, -(Mathf.Sin(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f));
		}
		CoinPositions();
	    Board.transform.GetComponent<Renderer>().enabled = true;
		OuterBoard.transform.GetComponent<Renderer>().enabled = true;
        LookChange();

		// In black-and-white rules the toss decides who shows which coin: "Head" gives each patch
		// its own list's first sprite, and "Tail" swaps them. In freestyle, index 1 of each list
		// is used.
		if (GameManager.Instance.b_BlackandWhite)
		{
			if (GameManager.Instance.String_Toss == "Head")
			{
				P1PatchCoin.GetComponent<Image>().sprite = P1PatchCoinList[0];
				P2PatchCoin.GetComponent<Image>().sprite = P2PatchCoinList[0];
			}
			else if (GameManager.Instance.String_Toss == "Tail")
			{
				P1PatchCoin.GetComponent<Image>().sprite = P2PatchCoinList[0];
				P2PatchCoin.GetComponent<Image>().sprite = P1PatchCoinList[0];
			}
			P1PatchBlackPoint.text = string.Empty;
			P2PatchWhitePoint.text = string.Empty;
		}
		else if (GameManager.Instance.b_Freestyle)
		{
		    P1PatchCoin.GetComponent<Image>().sprite = P1PatchCoinList[1];
			P2PatchCoin.GetComponent<Image>().sprite = P2PatchCoinList[1];
		}
		if (GameManager.Instance.b_VsComputer)
		{
			// Picture indexes up to 33 select a built-in avatar from PlayerImg. An index of
			// exactly 34 selects the gallery picture, and other values leave the sprite unchanged.
			if (PlayerPrefs.GetInt("P1Selected_Pic") <= 33)
			{
				ScorePanel_P1Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[
					PlayerPrefs.GetInt("P1Selected_Pic")];
			}
			else if(PlayerPrefs.GetInt("P1Selected_Pic") == 34)
			{
				ScorePanel_P1Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.Player1GalleryImg;
			}
			ScorePanel_P2Pic.transform.GetComponent<Image>().sprite = Computer;
			ScorePanel_P2Name.transform.GetComponent<Text>().text = "Computer";
			ScorePanel_P1Name.transform.GetComponent<Text>().text = PlayerPrefs.GetString("ComputerPlayerName");
			// Names longer than 14 characters are cut to their first 14 plus "...". A 20-character
			// name shows 14 characters and the dots.
			if (PlayerPrefs.GetString("ComputerPlayerName").Length > 14)
			{
				P1PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("ComputerPlayerName").Substring(0, 14) + "...";
			}
			else
			{
				P1PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("ComputerPlayerName");
			}
			if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
			{
				// Positive balances use "#,#" grouping, so 12500 shows as "12,500". Zero or
				// negative values use plain ToString, because "#,#" formats 0 as an empty string.
				if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
				}
				else
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
				}
			}
			else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
			{
				if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
				}
				else
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
				}
			}

		}
		if (GameManager.Instance.b_LocalMode)
		{
			// LocalTurn 0 shows player 1's data in the P1 slots and player 2's in the P2 slots;
			// LocalTurn 1 mirrors this so player 2 fills the P1 slots.
			if (PlayerPrefs.GetInt("LocalTurn") == 0)
			{
				// In this branch any index above 33 falls to the gallery picture. In the LocalTurn
				// 1 branch, the gallery is chosen only for 34 (player 1) or 35 (player 2).
				if (PlayerPrefs.GetInt("P1Selected_Pic") <= 33)
				{
					ScorePanel_P1Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P1Selected_Pic")];
				}
				else
				{
					ScorePanel_P1Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.Player1GalleryImg;
				}

				if (PlayerPrefs.GetInt("P2Selected_Pic") <= 33)
				{
					ScorePanel_P2Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P2Selected_Pic")];
				}
				else
				{
					ScorePanel_P2Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.Player2GalleryImg;
				}
				ScorePanel_P1Name.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name");
				ScorePanel_P2Name.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name");
				if (PlayerPrefs.GetString("Player1Name").Length > 14)
				{
					P1PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name").Substring(0, 14) + "...";
				}
				else
				{
					P1PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name");
				}
				if (PlayerPrefs.GetString("Player2Name").Length > 14)
				{
					P2PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name").Substring(0, 14) + "...";
				}
				else
				{
					P2PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name");
				}
				if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
				}
				else
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
				}

				if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
				{
					Patch2_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
				}
				else
				{
					Patch2_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
				}
			}
			else if (PlayerPrefs.GetInt("LocalTurn") == 1)
			{
				if (PlayerPrefs.GetInt("P1Selected_Pic") <= 33)
				{
					ScorePanel_P2Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P1Selected_Pic")];
				}
				else if(PlayerPrefs.GetInt("P1Selected_Pic") == 34)
				{
					ScorePanel_P2Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.Player1GalleryImg;
				}
				if (PlayerPrefs.GetInt("P2Selected_Pic") <= 33)
				{
					ScorePanel_P1Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P2Selected_Pic")];
				}
				else if (PlayerPrefs.GetInt("P2Selected_Pic") == 35)
				{
					ScorePanel_P1Pic.transform.GetComponent<Image>().sprite = GameManager.Instance.Player2GalleryImg;
				}
				ScorePanel_P1Name.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name");
				ScorePanel_P2Name.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name");

				if (PlayerPrefs.GetString("Player2Name").Length > 14)
				{
					P1PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name").Substring(0, 14) + "...";
				}
				else
				{
					P1PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name");
				}
				if (PlayerPrefs.GetString("Player1Name").Length > 14)
				{
					P2PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name").Substring(0, 14) + "...";
				}
				else
				{
					P2PatchName.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name");
				}

				if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
				{
					Patch2_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
				}
				else
				{
					Patch2_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
				}

				if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
				}
				else
				{
					Patch1_txt_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
				}
			}
		}
		// Repeats the toss-based coin assignment for the score panel, matching the patch sprites
		// set above.
		if (GameManager.Instance.b_BlackandWhite)
		{
			if (GameManager.Instance.String_Toss == "Head")
			{
				ScorePanel_P1Coin.transform.GetComponent<Image>().sprite = P1PatchCoinList[0];
				ScorePanel_P2Coin.transform.GetComponent<Image>().sprite = P2PatchCoinList[0];
			}
			else if (GameManager.Instance.String_Toss == "Tail")
			{
				ScorePanel_P1Coin.transform.GetComponent<Image>().sprite = P2PatchCoinList[0];
				ScorePanel_P2Coin.transform.GetComponent<Image>().sprite = P1PatchCoinList[0];
			}
			
			ScorePanel_txt_P1BlackPoints.transform.GetComponent<Text>().text = string.Empty;
			ScorePanel_txt_P2WhitePoints.transform.GetComponent<Text>().text = string.Empty;
		}
		Pocket_Done = false;
		StrikerTouch = false;
		Queen_Done = false;
		// Diameters are taken from the mesh bounds' x size, so they are in the mesh's local units.
		Striker_Diameter =  Striker.GetComponent<MeshFilter>().mesh.bounds.size.x;
		Coin_Diameter = CoinGroup_Coin_Queen.GetComponent<MeshFilter>().mesh.bounds.size.x;

		CheckOuterBoardTouchCondition = false;
		// Nine striker x offsets, stepping 0.8 outward and alternating sides: 0, ±0.8, ±1.6, ±2.4,
		// ±3.2.
		StrikerPosList.Add(0.0f);
		StrikerPosList.Add(0.8f);
		StrikerPosList.Add(-0.8f);
		StrikerPosList.Add(1.6f);
		StrikerPosList.Add(-1.6f);
		StrikerPosList.Add(2.4f);
		StrikerPosList.Add(-2.4f);
		StrikerPosList.Add(3.2f);
		StrikerPosList.Add(-3.2f);
		power = 0;
		b_PositionChecker = false;
		// A 4:3 screen gets a wider field of view of 65.
		if (AspectRatio.GetAspectRatio(Screen.width, Screen.height) == new Vector2(4.0f, 3.0f))
		{
			Camera.main.fieldOfView = 65;
		}
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Aimer1.GetComponent<Renderer>().sortingLayerName = "Aimer";
		GameManager.Instance.QueenPlayerNumber = 3;
		Striker_coll = true;
	    if (GameManager.Instance.String_Toss == "Tail")
		{
			Invoke("ComputerForce" , 2.0f);
		}
		// The striker's z is rounded to one decimal so float noise such as 3.7999 compares equal
		// to 3.8. At 3.8 the slider is hidden, and at any other position it is shown.
		if (GameManager.Instance.b_VsComputer)
		{
			float Striker_Height = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
			if (Striker_Height == 3.8f)
			{
				SliderController.Instance.MainSlider.gameObject.SetActive(false);
			}
			else
			{
				SliderController.Instance.MainSlider.gameObject.SetActive(true);
			}
		}
	}
	
	void Update()
	{
		// ScorePatchShake runs every frame, before any input is handled.
		ScorePatchShake();
		if (Input.GetKeyUp(KeyCode.Mouse0))
		{
			Striker_DirectionDrag = false;
		}
		// A gesture with two or more fingers tilts the camera and hides the aiming visuals while
		// it lasts.
		if (Input.touchCount >= 2)
		{
			Striker_Direction.SetActive(false);
			Aimer1.SetActive(false);
			Aimer2.SetActive(false);
			// The camera's pitch at the first frame of the gesture is kept as the base that every
			// later frame adds to.
			if (MultiTouch == false)
			{
				MultiAngle = Camera.main.transform.eulerAngles.x;
				MultiTouch = true;
			}
			Touch1PosList.Add(Input.GetTouch(0).position);
			// The first-touch position is appended each frame. deltaY compares the gesture's first
			// sample with the newest, so dragging down raises the angle.
			float deltaY = Touch1PosList[0].y - Touch1PosList[Touch1PosList.Count - 1].y;
			float Striker_Height = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
			// The new angle is the base plus 0.4 per pixel, clamped to the range 40–90. From a
			// base of 65, a 50-pixel downward drag gives 85, and 100 pixels would give 105,
			// clamped to 90.
			if (MultiAngle + (deltaY * 0.4f) >= 40 && MultiAngle + (deltaY * 0.4f) <= 90)
			{
				theta = MultiAngle + (deltaY * 0.4f);
			}
			else if (MultiAngle + (deltaY * 0.4f) < 40)
			{
				theta = 40;
			}
			else if (MultiAngle + (deltaY * 0.4f) > 90)
			{
				theta = 90;
			}
			// With the striker on the near baseline (−3.8), the camera uses the same circle as
			// Start. The tilt is applied only while the current pitch lies within 40–90, and the
			// angle is saved for later runs.
			if (Striker_Height == -3.8f)
			{
				if (Camera.main.transform.eulerAngles.x <= 90)
				{
					if (Camera.main.transform.eulerAngles.x >= 40)
					{
						Camera.main.transform.eulerAngles = new Vector3(theta, 0, 0);
						Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Cos(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f, -(Mathf.Sin(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f));
						PlayerPrefs.SetFloat("TheataAngle", theta);
					}
				}
			}
			else if (Striker_Height == 3.8f)
			{
				// On the far baseline (3.8), and only in the scene named "LocalModeScene", the
				// camera is mirrored to the opposite side. It uses pitch 180 − theta and a
				// positive z, so theta 65 gives pitch 115 and z about +4.86.
				if (SceneManager.GetActiveScene().name == "LocalModeScene")
				{
					if (Camera.main.transform.eulerAngles.x <= 90)
					{
						if (Camera.main.transform.eulerAngles.x >= 40)
						{
							Camera.main.transform.eulerAngles = new Vector3(180 - theta, 0, 0);
							Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Cos(Mathf.Deg2Rad * (90 - theta)) * 11.5f, Mathf.Sin(Mathf.Deg2Rad * (90 - theta)) * 11.5f);
							PlayerPrefs.SetFloat("TheataAngle", theta);
						}
					}
				}
			}
		}
		// When fewer than two fingers are down, the gesture state is reset so the next two-finger
		// drag starts from the camera's current pitch.
		if (Input.touchCount < 2)
		{
			Touch1PosList.Clear();
			MultiTouch = false;
			MultiAngle = 0;
			theta = 0;
		}

		if (is_GameOver == true)
		{
			// After game over, any pending SetStrikerToInitial invoke is cancelled so the striker
			// is not reset.
			CancelInvoke("SetStrikerToInitial");
		}

		RotateBoardArrow();
		// On a single-pointer press, the striker is pushed down to StrikerPos if it sits above
		// that height.
		if (Input.GetKeyDown(KeyCode.Mouse0) && Input.touchCount < 2)
		{
			if (Striker.transform.position.y > StrikerPos)
			{
				Striker.transform.position = new Vector3(Striker.transform.position.x, StrikerPos, Striker.transform.position.z);
			}
		}
		SetCoinGroup();
		ArrowMovement();
		Arrow_Angle();

		// Aiming is allowed on player turn 0 against the computer, or on any turn in local mode.
		// It also needs the coin rotation to be finished and no power charge in progress.
		if ((PlayerTurn == 0 && GameManager.Instance.b_VsComputer) || GameManager.Instance.b_LocalMode)
		{
			if (!Coin_Rotation)
            {
                if (Input.GetKeyDown(KeyCode.Mouse0) && !Power_On)  
				{
					Strikerz = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
					// The striker must rest on a baseline, with its rounded z at −3.8 or 3.8,
					// before a press can aim it.
					if (Strikerz == -3.8f || Strikerz == 3.8f)
					{  
						if (StrikerScript.Instance.OnTouch_Striker == false)
						{
							// dir points from the press to the striker on screen, and the yaw is
							// 90 minus its rounded angle, plus 180. A press straight below the
							// striker gives dir (0, +), atan2 90°, and a yaw of 180. A press
							// straight above gives −90°, and so a yaw of 360.
							Vector3 dir = Camera.main.WorldToScreenPoint(Striker.transform.position) - Input.mousePosition;
							float angle = (90f - Mathf.Round(Mathf.Rad2Deg * Mathf.Atan2(dir.y, dir.x))) + 180.0f;
							// The yaw is set, and saved as ArrowInitialAngle, only when the aimer
							// was hidden; this happens on the first press of an aim.
							if (Aimer1.activeSelf == false)
							{
								Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, angle, Striker.transform.eulerAngles.z);
								ArrowInitialAngle = Striker.transform.eulerAngles.y;
							}

							Aimer1.SetActive(true);
							Striker_Direction.SetActive(true);
						}
					}
				}
			}
		}
	}
}
