/*
 * Declares the state shared by both parts of GameController and sets up the opening turn. The
 * fields hold public scene and UI references, plus the removed-coin lists, turn values and
 * end-of-game flags that GameOverCondition reads and writes. Awake speeds up game time, stores
 * this instance in _instance and forces four size and position values over any serialized values.
 * It then uses GameManager's toss string to choose the first turn and place the striker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Random = UnityEngine.Random;

public partial class GameController : MonoBehaviour
{
    public int ForceCount;
    public GameObject BoardArrow;
    public GameObject GameBg;
    public bool Striker_DirectionDrag;
    public GameObject Striker;
    public GameObject Aimer1;
    public GameObject Aimer2;
    public float power;
    public bool Power_On;
    public float Striker_Angle;
    public GameObject Power_Slider;
    public GameObject btn_setting;
    [Header("CoinGroup")]
    public GameObject CoinGroup;
    public GameObject CoinGroup_Coin_Queen;

    public GameObject CoinGroup_Coin_White1;
    public GameObject CoinGroup_Coin_White2;
    public GameObject CoinGroup_Coin_White3;
    public GameObject CoinGroup_Coin_White4;
    public GameObject CoinGroup_Coin_White5;
    public GameObject CoinGroup_Coin_White6;
    public GameObject CoinGroup_Coin_White7;
    public GameObject CoinGroup_Coin_White8;
    public GameObject CoinGroup_Coin_White9;

    public GameObject CoinGroup_Coin_Black1;
    public GameObject CoinGroup_Coin_Black2;
    public GameObject CoinGroup_Coin_Black3;
    public GameObject CoinGroup_Coin_Black4;
    public GameObject CoinGroup_Coin_Black5;
    public GameObject CoinGroup_Coin_Black6;
    public GameObject CoinGroup_Coin_Black7;
    public GameObject CoinGroup_Coin_Black8;
    public GameObject CoinGroup_Coin_Black9;
    /// <summary>
    /// Set true by GameOverCondition whenever one of its game-ending rules matches, including a
    /// tied score at nineteen removed coins.
    /// </summary>
    public bool is_GameOver;

    public GameObject Striker_Direction;

    public float Starty;
    public float Endy;
    public float Startx;
    public float Endx;

    public float XDifference;

    public bool StrikerCollNet;
   
    public float ArrowInitialAngle;
    /// <summary>
    /// 0 or 1. Awake sets 0 for a Head toss and 1 for Tail, and the Freestyle eighteen-coin rule
    /// reads it to pick the winner.
    /// </summary>
    public int PlayerTurn;
    public float YDifference;
    public Vector3 dir = Vector3.zero;
    /// <summary>
    /// Whatever the initializer or Inspector holds, Awake overwrites this with 0.1582878, the same
    /// number StrikerLocalPos is initialized with.
    /// </summary>
    public float StrikerPos = 0.4120035f;
    public float StrikerLocalPos = 0.1582878f;

    public bool StopRotation;
    public bool Pocket_Done;
    public bool Queen_Done;

    public bool Coin_Rotation = true;
    public bool Striker_coll = true;

    public List<GameObject> TokenList = new List<GameObject>();
    /// <summary>
    /// Coins removed for each player. GameOverCondition reads only their counts and whether an
    /// entry is named Coin_Queen: Freestyle sums the two counts against 18 and 19, and Black and
    /// White tests each count against 9 and 10.
    /// </summary>
    public List<GameObject> RemovedPlayer1TokenList = new List<GameObject>();
    public List<GameObject> RemovedPlayer2TokenList = new List<GameObject>();

    /// <summary>
    /// From Awake on this holds 0.5151281, slightly different from the initializer shown here.
    /// </summary>
    public float Coin_Diameter = 0.5168438f;
    public float Coin_YPos = 0.4145386f;

    public float Striker_Diameter = 0.8230759f;

    public List<string> DeadObjectNameList = new List<string>();

    public bool CoinTouch, StrikerTouch;
    [Header("Board propertis")]
    public GameObject Board;
    public GameObject BoardParent;
    public GameObject OuterBoard;
    public GameObject board_UpperPlane;
    public GameObject board_Pattern;
    public GameObject Design;
    public GameObject Powder_Board;
    public GameObject Net_Board;

    public int MyTurn;

    public float SendCoinAngle;
    public Vector3 SendStrikerPosition;


    /// <summary>
    /// These flags gate the loser-naming sentence in the Black and White nine-coin rules with the
    /// queen on the board: white for Player1's nine, black for Player2's nine.
    /// </summary>
    public bool b_WhiteNetTouched;
    public bool b_BlackNetTouched;

    public int Player1owedCoins;
    public int Player2owedCoins;

    public float MultiAngle;
    public GameObject Selected_Coin;

    public float CoinToNetAngle;
    public float CoinToNetDistance;

    public Vector3 StrikerVelocityControl;
    public float StrikerToCoinAngleDiff;

    public bool CheckOuterBoardTouchCondition;

    public GameObject P1PatchCoin;
    public GameObject P2PatchCoin;

    [Header("ScorePanel")]
    public GameObject ScorePanel;
    public GameObject ScorePanel_P1Pic;
    public GameObject ScorePanel_P1Name;
    public GameObject ScorePanel_P1Coin;
    public GameObject ScorePanel_txt_P1BlackPoints;
    public GameObject ScorePanel_txt_P1WhitePoints;
    public GameObject ScorePanel_P1QueenPoints;
    public GameObject ScorePanel_P1Points;
    public GameObject ScorePanel_P1Queen;

    public GameObject ScorePanel_P2Pic;
    public GameObject ScorePanel_P2Name;
    public GameObject ScorePanel_P2Coin;
    public GameObject ScorePanel_txt_P2BlackPoints;
    public GameObject ScorePanel_txt_P2WhitePoints;
    public GameObject ScorePanel_P2QueenPoints;
    public GameObject ScorePanel_P2Points;
    public GameObject ScorePanel_P2Queen;

    public GameObject ScenePatch;

    [Header("Patch1")]

    public GameObject Patch1;
    public GameObject Patch1_Queen;
    public Text Patch1_txt_Coin;
    public GameObject Patch1_Border;

    [Header("Patch2")]
    public GameObject Patch2;
    public GameObject Patch2_Queen;
    public GameObject Patch2_CoinImg;
    public Text Patch2_txt_Coin;
    public GameObject Patch2_Border;

    public GameObject TempStrikerGameObject;

    public List<Sprite> P1PatchCoinList = new List<Sprite>();
    public List<Sprite> P2PatchCoinList = new List<Sprite>();
    public Text P1PatchBlackPoint;
    public Text P2PatchBlackPoint;
    public Text P1PatchWhitePoint;
    public Text P2PatchWhitePoint;
    public Text P1PatchName;
    public Text P2PatchName;

    public List<GameObject> RandNumList1 = new List<GameObject>();
    public List<Vector2> Touch1PosList = new List<Vector2>();
    public List<float> StrikerPosFinalList = new List<float>();
    public List<float> StrikerPosList = new List<float>();
    public List<int> CornersPosList = new List<int>();

    public List<SelectCoinStruct> SelectedCoins2 = new List<SelectCoinStruct>();
    public List<SelectCoinStruct> SelectedCoins = new List<SelectCoinStruct>();
    public SelectCoinStruct MySelectCoinStruct;
    public SelectCoinStruct1 MySelectCoinStruct1;
    public List<SelectCoinStruct1> SelectedCoins1 = new List<SelectCoinStruct1>();

    public CentreToCoinPosStruct MySelectedCentreToCoinDist;
    public List<CentreToCoinPosStruct> SelectedCentreToCoinDist = new List<CentreToCoinPosStruct>();
    public ArcPointStruct MySelectedArcPoint;
    public List<ArcPointStruct> SelectedArcPoint = new List<ArcPointStruct>();


    [Header("StrikerSelectionPanel")]
    public GameObject StrikerSelectionPanel;
    public GameObject StrikerSelectionPanel_PopUp;
    public bool b_StrikerSelectionPanel;
    public bool b_StatsPanel;

    [Header("BoardSelectionPanel")]
    public GameObject BoardSelectionPanel;
    public GameObject BoardSelectionPanel_PopUp;
    public bool b_BoardSelectionPanel;

    public GameObject RulesPanel;
    public bool b_RulesPanel;
    public GameObject btn_RulesBack;

    [Header("SettingPanel")]
    public GameObject SettingPanel;
    public GameObject SettingPanel_PopUp;
    public bool b_SettingPanel;

    [Header("GameQuitWindow")]
    public GameObject GameQuitWindow;
    public GameObject GameQuitWindow_Text;
    public GameObject GameQuitWindow_Stats;
    public bool b_GameQuitWindow;

    public Sprite Computer;
    [Header("Turn Change")]
    public GameObject Turn_Change_Panel;
    public Animation Turn_Change;
    public GameObject Your_Turn;
    public GameObject Opponent_Turn;
    public bool TurnAnimationOFF;

    private RaycastHit hit;
    private RaycastHit SideHit;
    private float Strikerz;
    private float LastXDifference;
    private float LastYDifference;
    private Vector3 CoinPos;
    private bool b_QueenFoundInRemovedCoins;
    private float TempCoinGroup_Angle;
    private float CoinGroup_Angle;
    private int PositiveRoatation;
    private bool MultiTouch;
    private bool b_CoinRemoved;
    private float StrikerPointX;
    private float StrikerPointY;
    private float StrikerToCoinAngle;
    private bool b_PositionChecker;
    private float CoinPointX;
    private float CoinPointY;
    private bool b_isQueenCovered;
    /// <summary>
    /// Read by the Black and White nine-coin rules. In local mode, a value equal to LocalTurn
    /// credits Player2; against the computer, 0 makes the computer Winner and 1 the selected
    /// player.
    /// </summary>
    private int BeforeGameOverTurn;
    private int SelectedLevel;
    private int PreSelectedLevel;
   
    private int ArrowDirectionVertical;
    private int ArrowDirectionHorizontal;
    private int AimerVertical;
    private int AimerHorizontal;

    /// <summary>
    /// Set true by GameOverCondition after it has written a result, and also after a tie at
    /// nineteen removed coins.
    /// </summary>
    private bool b_CallGameOver;
    private Vector3 CompForce;
    private int ShakeVal;

    private float theta = 65f;
    private int[] Angle1Array = new int[] { 2, -2 };
    private int[] Angle2Array = new int[] { 2, -2, 3, -3 };

    /// <summary>
    /// Unity calls Awake before Start, so the values forced here are in place before any Start code
    /// runs.
    /// </summary>
    void Awake()
    {
        // A time scale of 1.5 makes scaled time, and with it physics steps and scaled-time
        // animation, run half again as fast as real time; Time.deltaTime grows by the same factor.
        Time.timeScale = 1.5f;
        // Stores this object in _instance; if more than one GameController wakes, the last one
        // overwrites it.
        _instance = this;

        // These fixed sizes and positions replace any serialized values. Coin_YPos and
        // Striker_Diameter are set to their initializer values, so Inspector edits to them have no
        // effect after Awake.
        StrikerPos = 0.1582878f;
        Coin_Diameter = 0.5151281f;
        Coin_YPos = 0.4145386f;
        Striker_Diameter = 0.8230759f;

        // Head gives PlayerTurn 0, the striker at z -3.841 and the board arrow shown; Tail gives
        // PlayerTurn 1, z 3.841 and the arrow hidden. Only x and z are forced; y keeps the
        // striker's current height.
        if (GameManager.Instance.String_Toss == "Head")
        {
            BoardArrow.SetActive(true);
            Striker.transform.position = new Vector3(0f, Striker.transform.position.y, -3.841f);
            PlayerTurn = 0;
            if(GameManager.Instance.b_Debug)
                Debug.Log("Head  :  " + GameManager.Instance.String_Toss);
        }
        else if (GameManager.Instance.String_Toss == "Tail")
        {
            Striker.transform.position = new Vector3(0f, Striker.transform.position.y, 3.841f);
            BoardArrow.SetActive(false);
            PlayerTurn = 1;
            if (GameManager.Instance.b_Debug)
                Debug.Log("Tail  :  " + GameManager.Instance.String_Toss);
        }
        else if (GameManager.Instance.String_Toss == String.Empty)
        {
            // An empty toss string is treated as Head and written back, so later reads of
            // String_Toss see Head. Any other string matches no branch and leaves PlayerTurn, the
            // arrow and the striker as they were.
            GameManager.Instance.String_Toss = "Head";
            BoardArrow.SetActive(true);
            Striker.transform.position = new Vector3(0f, Striker.transform.position.y, -3.841f);
            PlayerTurn = 0;
            if (GameManager.Instance.b_Debug)
                Debug.Log("Head  :  " + GameManager.Instance.String_Toss);
        }



        // Raises the frame cap to 300; Unity ignores this target where vSync is enabled.
        Application.targetFrameRate = 300;
        // Resets the stored CollisionCount to 0 each time this object wakes.
        PlayerPrefs.SetInt("CollisionCount", 0);
    }
}
