using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// The game's state that lives across scenes: the chosen mode, the toss, the scores of the
// last game, the ad slots from the remote config and the board / striker looks.
public class GameManager : MonoBehaviour {

	public static GameManager _instance = null;

	public static GameManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("GameManager").AddComponent<GameManager>();
			}
			return _instance;
		}
	}

	public bool b_Debug;

	[Header("Mode")]
	public bool b_VsComputer;
	public bool b_LocalMode;
	public bool b_Multiplayer;
	public bool b_Freestyle;
	public bool b_BlackandWhite;
	public bool b_Direct1_5;

	[Header("Game")]
	public string String_Toss = "";			// "Head": player 1 (white) starts, "Tail": player 2 / computer starts
	public string GameOverSentence = "";
	public int QueenPlayerNumber;
	public int Player1Score;
	public int Player2Score;
	public int StartTime;					// seconds (minute * 60 + second) when the table amount button went down

	[Header("Anti-tamper")]
	public string ReceivedHash = "";
	public string ReceivedSign = "";

	[Header("Ads")]
	public List<int> Interstitial_Slots = new List<int>();
	public List<int> VideoAD_Slots = new List<int>();
	public int reward;
	public int AdRewardValue;
	public int AdRewardCount;

	[Header("Players")]
	public Sprite[] PlayerImg;
	public Sprite Player1GalleryImg;
	public Sprite Player2GalleryImg;

	[Header("Looks")]
	public Texture[] Striker_Texture;
	public Texture[] board_Pattern_Texture;
	public InnerBoardLook[] InnerBoard;
	public OuterBoardLook[] OuterBoard;
	public BoardDesignLook[] BoardDesign;

	[System.Serializable]
	public class InnerBoardLook
	{
		public Texture Inner_Board_Texture;
		public Color Inner_Board_Color;
		public float Tiles_X;
		public float Tiles_y;
	}

	[System.Serializable]
	public class OuterBoardLook
	{
		public Mesh Mesh;
		public Texture Outer_Board_Texture;
		public Color Outer_Board_Color;
		public float Tiles_X;
		public float Tiles_y;
		public Mesh PowderMesh;
		public Color Net_Color;
	}

	[System.Serializable]
	public class BoardDesignLook
	{
		public Mesh Mesh;
		public Texture Design_Texture;
		public Color Design_Color;
	}

	void Awake()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	// Coins are kept as strings in PlayerPrefs ("Player1Coins" = "5000"). A missing or
	// unreadable value counts as no coins.
	public double Conversion_Of_String_To_Double(string value)
	{
		double result;
		if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
			&& !double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
		{
			if (b_Debug)
				Debug.Log("Conversion_Of_String_To_Double : not a number  :  " + value);
			result = 0;
		}
		return result;
	}
}
