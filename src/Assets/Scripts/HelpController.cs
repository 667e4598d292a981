/*
 * Runs a scripted tutorial on a board. It first arranges the coins in a hexagonal cluster, then
 * walks the player through rotating that cluster, placing and aiming the striker, setting power
 * with a slider and tilting the camera. The last step scales in a panel whose LoadScene handler
 * deducts the table stake and opens the next scene. Progress lives in two integer step fields:
 * PositiveRoatation covers the board-arrow steps and AddToFinger2 covers the striker, power and
 * camera steps. Update polls both fields every frame and calls the handler that matches the
 * current value. Each handler advances the tutorial by assigning the next value, often through
 * Invoke so a hint animation plays first, and by switching hint points and message text on or off.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class HelpController : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// Backing field for Instance. Awake overwrites it with the scene's component, so the getter
    /// only creates a new GameObject if Instance is read before any HelpController has woken.
    /// </summary>
    private static HelpController _instance = null;
    public static HelpController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("HelpController").AddComponent<HelpController>();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Start sets this to true. ArrowAngle clears it once the aim reaches the Direction target, and
    /// from then on dragging no longer turns the striker.
    /// </summary>
    private bool hitcoin = false;    // Prevents The Striker From Moving When A Coin Hits The Striker

    /// <summary>
    /// ArrowAngle rotates this body and freezes its rotation when the aim is accepted. This field
    /// is distinct from Striker, whose own Rigidbody receives the shot force in slidevaluInteract.
    /// </summary>
    public Rigidbody striker;
    public GameObject startgame_panel, upperplane;
    public Animation PointDirection, PointDirection1;

    /// <summary>
    /// LoadObjects reassigns CoinHolder, BoardArrow, Striker, Striker_Direction, Aimer1 and Aimer2
    /// in Awake from children of BoardParentPref, so inspector values for these fields are
    /// replaced.
    /// </summary>
    public GameObject CoinHolder;
    public Slider MainSlider;

    public GameObject BoardArrow;
    public GameObject Finger1, Finger2;
    public GameObject Striker;      // Striker Object
    public GameObject Aimer1, Aimer2;
    public GameObject Striker_Direction;        // Striker Direction
    public GameObject BoardParentPref, Fing;
    public Text txt_Msg;
    /// <summary>
    /// Set in intaeractdirectoinpoint to the coin holder's yaw minus 180, so a yaw of 30 gives
    /// -150.
    /// </summary>
    public float SendCoinAngle;
    /// <summary>
    /// Camera pitch captured when a two-finger gesture begins; each drag offset is applied to this
    /// value.
    /// </summary>
    public float MultiAngle;

    public GameObject strikerPont;
    public GameObject GO_strikerDirectionPoint;
    public GameObject GO_BoardArrowColider;
    public GameObject GO_BoardArrowTrigerPont;
    public GameObject GO_SliderPoint;
    /// <summary>
    /// Step of the board-arrow part. 3 sweeps the cluster forward, 4 sweeps it back, 5 enables the
    /// drag hint, 6 lets the player drag the cluster, 7 switches to the striker part, and 8 is an
    /// idle value with no handler.
    /// </summary>
    public int PositiveRoatation = 0;
    /// <summary>
    /// Step of the striker, power and camera part. 0 to 2 animate the camera tilt, 3 to 5 show the
    /// striker hint, 6 enables striker touch, 11 sets up aiming, 7 and 8 handle aiming, 15 accepts
    /// the aim, 9 and 14 handle the power slider. 10, 12 and 13 are waiting values with no handler
    /// in Update.
    /// </summary>
    public int AddToFinger2 = 0;

    public float StrikerLocalPos = 0.1582878f;

    /// <summary>
    /// Spacing unit for CoinPositions. The first ring sits at this radius, and the second ring at
    /// 2x and √3x this value.
    /// </summary>
    private float Coin_Diameter = 0.5168438f;
    /// <summary>
    /// Measured in Start from the striker mesh. Half of it is the sphere-cast radius in ArrowAngle,
    /// and it is also the offset that pulls the direction marker back from the contact point.
    /// </summary>
    private float Striker_Diameter = 0.0f;
    private RaycastHit hit;

    /// <summary>
    /// Screen angle under the pointer at press time. Both boardarrow and StrikerAimingInteract
    /// share it, as they also share CoinGroup_Angle.
    /// </summary>
    private float TempCoinGroup_Angle = 0.0f;
    /// <summary>
    /// Press-relative angle that becomes the dragged object's absolute yaw.
    /// </summary>
    private float CoinGroup_Angle = 0.0f;
    /// <summary>
    /// Screen position of the first touch, appended every frame of a two-finger gesture. Entry 0 is
    /// the position when the gesture started.
    /// </summary>
    public List<Vector2> Touch1PosList = new List<Vector2>();
    /// <summary>
    /// Camera pitch computed by towfingerInteract, held between 40 and 90 while two touches are
    /// down.
    /// </summary>
    private float theta = 65;
    /// <summary>
    /// True after MultiAngle has been captured for the current gesture, so the start pitch is taken
    /// only once.
    /// </summary>
    private bool MultiTouch = false;

    #endregion

    #region PredefinedFunctions
    /// <summary>
    /// LoadObjects must run first, because CoinPositions and every later step read the objects it
    /// assigns. The helper points start hidden, and the first instruction appears after 0.5 s.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        LoadObjects();
        CoinPositions();
        strikerPont.gameObject.SetActive(false);
        GO_strikerDirectionPoint.gameObject.SetActive(false);
        GO_BoardArrowColider.gameObject.SetActive(false);
        GO_BoardArrowTrigerPont.gameObject.SetActive(false);
        GO_SliderPoint.gameObject.SetActive(false);
        Invoke("Finger1Invoke", 0.5f);
        upperplane.SetActive(false);
    }
    /// <summary>
    /// Setting hitcoin here makes striker dragging possible later. The start panel shrinks to zero
    /// now and grows back at the end of Finger2Work.
    /// </summary>
    private void Start()
    {
        MainSlider.gameObject.SetActive(false);
        hitcoin = true;
        startgame_panel.transform.DOScale(Vector3.zero, 0.3f);
        Analytics_Manager._instance.logScreen("HelpScene");
        AdsModule.AdController.Instance.HideBanner(AdsModule.BannerType.Banner);
        // Uses the mesh asset's bounds in its local units, so the transform's scale is not
        // applied. Striker is valid here because Awake assigned it.
        Striker_Diameter = Striker.GetComponent<MeshFilter>().mesh.bounds.size.x;
    }
    /// <summary>
    /// The checks are independent ifs, so a handler that advances a step can cause a later check to
    /// run in the same frame. For example, Finger1Work moving 5 to 6 runs boardarrow immediately,
    /// and SliderValueChange moving 9 to 14 runs slidevaluInteract in the same Update.
    /// </summary>
    private void Update()
    {
        if (PositiveRoatation == 3 || PositiveRoatation == 4 || PositiveRoatation == 5)
        {
            Finger1Work();
        }
        if (PositiveRoatation == 6)
        {
            boardarrow();
        }
        if (PositiveRoatation == 7)
        {
            StrikerMoveMentTriger();
        }
        if (AddToFinger2 == 3 || AddToFinger2 == 4 || AddToFinger2 == 5)
        {
            StrikerMoveMent();
        }
        if (AddToFinger2 == 6)
        {
            strikerMove();
        }
        if (AddToFinger2 == 7)
        {
            StikerAiming();
        }
        if (AddToFinger2 == 8)
        {
            StrikerAimingInteract();
        }
        if (AddToFinger2 == 9)
        {
            SliderValueChange();
        }
        if (AddToFinger2 == 15)
        {
            intaeractdirectoinpoint();
        }
        if (AddToFinger2 == 14)
        {
            slidevaluInteract();
        }
        if (AddToFinger2 == 0 || AddToFinger2 == 1 || AddToFinger2 == 2)
        {

            Finger2Work();
            // Keeps the power slider at zero for the whole camera-tilt demonstration.
            MainSlider.value = 0f;
        }
        // AddToFinger2 stays at 11 until StikerAimingInvoke fires 0.5 s later, so ClickOn is
        // scheduled again on each of those frames while the striker is not being touched.
        if (!StrikerTitorial.Instance.OnTouch_Striker && AddToFinger2 == 11)
        {
            Invoke("ClickOn", 0f);
        }
    }
    #endregion
    #region  userdefinedfunctions
    /// <summary>
    /// Deducts the stake before leaving the tutorial. Balances are stored as strings, parsed
    /// through GameManager, reduced by the integer TableAMT and written back; for example, "1000"
    /// with a stake of 200 becomes "800". The scene is then chosen from the mode flags.
    /// </summary>
    public void LoadScene()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (GameManager.Instance.b_LocalMode == true)
        {
            // Local mode charges both players.
            PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString());
            PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString());
        }

        if (GameManager.Instance.b_VsComputer == true)
        {
            // Against the computer, only the side whose stored name matches the computer's name is
            // charged.
            if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player1Name"))
            {
                PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString());
            }
            else if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player2Name"))
            {
                PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString());
            }
        }

        // Local mode has priority over vs-computer mode. With neither flag set, the game returns
        // to the intro scene.
        if (GameManager.Instance.b_LocalMode == true)
        {
            if (PlayerPrefs.GetString("Player1Name") != null && PlayerPrefs.GetString("Player2Name") != null)
            {
                SceneManager.LoadScene("LocalModeScene");
            }
        }
        else if (GameManager.Instance.b_VsComputer == true)
        {
            SceneManager.LoadScene("GameScene");
        }
        else
        {
            SceneManager.LoadScene("IntroScene");
        }
    }

    /// <summary>
    /// Reloading the scene recreates this component, so both step fields start again from their
    /// defaults.
    /// </summary>
    public void PlayAgain()
    {
        SceneManager.LoadScene("HelpScene");
    }
    /// <summary>
    /// Depends on the child order of BoardParentPref and the striker: 1 is the striker, 4 the coin
    /// holder, 5 the second aimer and 6 the board arrow. Reordering the hierarchy swaps these
    /// objects.
    /// </summary>
    private void LoadObjects()
    {
        Striker = BoardParentPref.transform.GetChild(1).gameObject;        // Striker Object
        Striker_Direction = Striker.transform.GetChild(0).gameObject;      // Striker Direction
        Aimer1 = Striker.transform.GetChild(1).gameObject;
        CoinHolder = BoardParentPref.transform.GetChild(4).gameObject;
        Aimer2 = BoardParentPref.transform.GetChild(5).gameObject;
        BoardArrow = BoardParentPref.transform.GetChild(6).gameObject;
    }
    /// <summary>
    /// Builds a hexagonal cluster around world x = 0, z = 0, with every coin at child 0's height.
    /// Child 0 itself is not moved.
    /// </summary>
    private void CoinPositions()
    {
        // First ring: children 1, 10, 2, 11, 3 and 12 go at radius Coin_Diameter at 30°, 90°, ...,
        // 330°. With D ≈ 0.517, child 1 lands at about (0.448, y, 0.258).
        CoinHolder.transform.GetChild(1).transform.position = new Vector3(Mathf.Cos(30.0f * Mathf.Deg2Rad) * Coin_Diameter, CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(30.0f * Mathf.Deg2Rad) * Coin_Diameter);
        CoinHolder.transform.GetChild(10).transform.position = new Vector3(Mathf.Cos(90.0f * Mathf.Deg2Rad) * Coin_Diameter, CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(90.0f * Mathf.Deg2Rad) * Coin_Diameter);
        CoinHolder.transform.GetChild(2).transform.position = new Vector3(Mathf.Cos(150.0f * Mathf.Deg2Rad) * Coin_Diameter, CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(150.0f * Mathf.Deg2Rad) * Coin_Diameter);
        CoinHolder.transform.GetChild(11).transform.position = new Vector3(Mathf.Cos(210.0f * Mathf.Deg2Rad) * Coin_Diameter, CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(210.0f * Mathf.Deg2Rad) * Coin_Diameter);
        CoinHolder.transform.GetChild(3).transform.position = new Vector3(Mathf.Cos(270.0f * Mathf.Deg2Rad) * Coin_Diameter, CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(270.0f * Mathf.Deg2Rad) * Coin_Diameter);
        CoinHolder.transform.GetChild(12).transform.position = new Vector3(Mathf.Cos(330.0f * Mathf.Deg2Rad) * Coin_Diameter, CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(330.0f * Mathf.Deg2Rad) * Coin_Diameter);

        // Second ring, corner coins: children 4 to 9 go at radius 2D along the same six directions
        // as the first ring, about 1.034 from the centre.
        CoinHolder.transform.GetChild(4).transform.position = new Vector3(Mathf.Cos(30.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(30.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2));
        // Second ring, edge coins: children 13 to 18 go at 60°, 120°, ..., 0°. Their radius is
        // √((2D)² − D²) = √3·D ≈ 0.895, which places each coin in the gap between two corner
        // coins.
        CoinHolder.transform.GetChild(13).transform.position = new Vector3(Mathf.Cos(60.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(60.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter));
        CoinHolder.transform.GetChild(5).transform.position = new Vector3(Mathf.Cos(90.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(90.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2));
        CoinHolder.transform.GetChild(14).transform.position = new Vector3(Mathf.Cos(120.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(120.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter));
        CoinHolder.transform.GetChild(6).transform.position = new Vector3(Mathf.Cos(150.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(150.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2));
        CoinHolder.transform.GetChild(15).transform.position = new Vector3(Mathf.Cos(180.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(180.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter));
        CoinHolder.transform.GetChild(7).transform.position = new Vector3(Mathf.Cos(210.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(210.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2));
        CoinHolder.transform.GetChild(16).transform.position = new Vector3(Mathf.Cos(240.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(240.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter));
        CoinHolder.transform.GetChild(8).transform.position = new Vector3(Mathf.Cos(270.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(270.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2));
        CoinHolder.transform.GetChild(17).transform.position = new Vector3(Mathf.Cos(300.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(300.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter));
        CoinHolder.transform.GetChild(9).transform.position = new Vector3(Mathf.Cos(330.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(330.0f * Mathf.Deg2Rad) * (Coin_Diameter * 2));
        CoinHolder.transform.GetChild(18).transform.position = new Vector3(Mathf.Cos(0.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter), CoinHolder.transform.GetChild(0).transform.position.y, Mathf.Sin(0.0f * Mathf.Deg2Rad) * Mathf.Sqrt((Coin_Diameter * 2) * (Coin_Diameter * 2) - Coin_Diameter * Coin_Diameter));
    }


    /// <summary>
    /// Jumps straight to step 5, so the sweep steps 3 and 4 are skipped on this path.
    /// </summary>
    private void Finger1Invoke()
    {
        txt_Msg.text = "Drag red point to green point to set direction of coins for perfect break";
        PositiveRoatation = 5;
    }

    /// <summary>
    /// Steps 3 and 4 turn the cluster one degree per frame and counter-rotate the arrow about z.
    /// Step 5 runs once, because it moves the step to 6.
    /// </summary>
    private void Finger1Work()
    {
        if (PositiveRoatation == 3)
        {
            BoardArrow.transform.GetChild(0).transform.gameObject.SetActive(true);
            // Each frame adds 1° of yaw until it reaches 130°.
            CoinHolder.transform.localEulerAngles = new Vector3(CoinHolder.transform.eulerAngles.x, CoinHolder.transform.eulerAngles.y + 1.0f, CoinHolder.transform.eulerAngles.z);
            BoardArrow.transform.localEulerAngles = new Vector3(BoardArrow.transform.eulerAngles.x, BoardArrow.transform.eulerAngles.y, BoardArrow.transform.eulerAngles.z - 1.0f);
            if (CoinHolder.transform.localEulerAngles.y >= 130.0f)
            {
                PositiveRoatation = 4;
            }
        }
        else if (PositiveRoatation == 4)
        {
            CoinHolder.transform.localEulerAngles = new Vector3(CoinHolder.transform.eulerAngles.x, CoinHolder.transform.eulerAngles.y - 1.0f, CoinHolder.transform.eulerAngles.z);
            BoardArrow.transform.localEulerAngles = new Vector3(BoardArrow.transform.eulerAngles.x, BoardArrow.transform.eulerAngles.y, BoardArrow.transform.eulerAngles.z + 1.0f);

            // Unity reports euler angles in the range 0 to 360, so stepping below 0 reads back as
            // about 359. The ≥180 test catches that wrap and snaps everything back to zero.
            if (CoinHolder.transform.localEulerAngles.y <= 0.0f || CoinHolder.transform.eulerAngles.y >= 180)
            {
                CoinHolder.transform.eulerAngles = Vector3.zero;
                BoardArrow.transform.localEulerAngles = new Vector3(90.0f, 0.0f, 0.0f);
                PositiveRoatation = 5;
            }

        }
        else if (PositiveRoatation == 5)
        {
            BoardArrow.transform.GetChild(0).transform.gameObject.SetActive(false);
            PositiveRoatation = 6;
            GO_BoardArrowColider.gameObject.SetActive(true);
            GO_BoardArrowTrigerPont.gameObject.SetActive(true);
            PointDirection1.Play("BoardArrow Move1");
        }
    }
    /// <summary>
    /// The cluster follows the pointer's angle around the cluster's screen position.
    /// </summary>
    private void boardarrow()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // The direction is taken from the pointer to the cluster, then negated and rounded to
            // whole degrees. A pointer directly left of the centre gives 0, and one directly below
            // gives −90.
            Vector3 dir = Camera.main.WorldToScreenPoint(CoinHolder.transform.localPosition) - Input.mousePosition;
            TempCoinGroup_Angle = Mathf.Round(-Mathf.Rad2Deg * Mathf.Atan2(dir.y, dir.x));

            PointDirection1.Stop("BoardArrow Move1");
            PointDirection1.gameObject.SetActive(false);


        }

        if (Input.GetKey(KeyCode.Mouse0))
        {
            Vector3 dir = Camera.main.WorldToScreenPoint(CoinHolder.transform.localPosition) - Input.mousePosition;
            // The yaw is the change since the press, not an addition to the previous yaw, so every
            // new drag starts from 0. Moving from left to below the centre gives a yaw of −90.
            CoinGroup_Angle = Mathf.Round(-Mathf.Rad2Deg * Mathf.Atan2(dir.y, dir.x)) - TempCoinGroup_Angle;
            CoinHolder.transform.eulerAngles = new Vector3(CoinHolder.transform.eulerAngles.x, CoinGroup_Angle, CoinHolder.transform.eulerAngles.z);
            BoardArrow.transform.eulerAngles = new Vector3(BoardArrow.transform.eulerAngles.x, CoinGroup_Angle, BoardArrow.transform.eulerAngles.z);
        }

        // On release the hint animation restarts, but the step stays at 6 until it changes to 7.
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            PointDirection1.Play("BoardArrow Move1");
        }
    }

    /// <summary>
    /// Moving to step 8 first makes this run only once. The board-arrow helper points are then
    /// hidden.
    /// </summary>
    private void StrikerMoveMentTriger()
    {
        txt_Msg.text = "Tap and drag striker to green point to set possition of striker";
        PositiveRoatation = 8;
        Invoke("StrikerMoveMentInvoke", 0f);
        GO_BoardArrowColider.gameObject.SetActive(false);
        GO_BoardArrowTrigerPont.gameObject.SetActive(false);
    }
    private void StrikerMoveMentInvoke()
    {
        AddToFinger2 = 3;
    }
    /// <summary>
    /// Runs every frame while AddToFinger2 is 3, 4 or 5, scheduling another InvokeStrikerMoveMent
    /// and replaying the hint each time. Every scheduled call sets the same value, 6.
    /// </summary>
    private void StrikerMoveMent()
    {
        Invoke("InvokeStrikerMoveMent", 0.5f);
        PointDirection1.gameObject.SetActive(true);
        PointDirection1.Play("Striker Move1");
    }

    private void InvokeStrikerMoveMent()
    {
        AddToFinger2 = 6;
        
    }
    /// <summary>
    /// Keeps StrikerTitorial's touch flag on and the target point visible. Once that flag goes
    /// false while AddToFinger2 is 11, Update starts aiming.
    /// </summary>
    private void strikerMove()
    {
        StrikerTitorial.Instance.OnTouch_Striker = true;
        strikerPont.SetActive(true);
        
    }

    /// <summary>
    /// Before any cast, resets the striker to yaw 0 and gives the trajectory line a default length
    /// and position. It then shows the direction target and starts the aiming hint.
    /// </summary>
    private void ClickOn()
    {
        txt_Msg.text = "Drag trajectory line to green point to set your aim";
        Finger1.transform.localPosition = new Vector2(-120.0f, -80.0f);
        Striker.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        Aimer1.SetActive(true);
        Aimer1.transform.localPosition = new Vector3(0, 0, 4.25f);
        Aimer1.transform.localScale = new Vector3(Aimer1.transform.localScale.x, 8.29f, Aimer1.transform.localScale.z);
        Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, 8.75f);
        Striker_Direction.SetActive(true);
        strikerPont.SetActive(false);
        GO_strikerDirectionPoint.gameObject.SetActive(true);
        PointDirection1.gameObject.SetActive(true);
        PointDirection1.Play("Slider Move1");
        Invoke("StikerAimingInvoke", 0.5f);
    }

    private void StikerAimingInvoke()
    {
        AddToFinger2 = 7;
    }

    // Striker Aiming And Collision Mechanism For Exact Collision
    private void StikerAiming()
    {
        // Hides the first child of the direction marker and moves on to interactive aiming, which
        // Update runs in the same frame.
        Striker_Direction.transform.GetChild(0).transform.gameObject.SetActive(false);
        AddToFinger2 = 8;
    }
    /// <summary>
    /// Uses the same press-relative angle technique as boardarrow, centred on the striker's screen
    /// position, so each drag starts the striker at yaw 0.
    /// </summary>
    private void StrikerAimingInteract()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            PointDirection1.gameObject.SetActive(false);
            PointDirection1.Stop("Slider Move1");
            Vector3 dir = Camera.main.WorldToScreenPoint(Striker.transform.position) - Input.mousePosition;
            TempCoinGroup_Angle = Mathf.Round(-Mathf.Rad2Deg * Mathf.Atan2(dir.y, dir.x));
        }

        if (Input.GetKey(KeyCode.Mouse0) && hitcoin)     // Prevents The Striker From Moving When A Coin Hits The Striker
        {
            Vector3 dir = Camera.main.WorldToScreenPoint(Striker.transform.position) - Input.mousePosition;
            CoinGroup_Angle = Mathf.Round(-Mathf.Rad2Deg * Mathf.Atan2(dir.y, dir.x)) - TempCoinGroup_Angle;
            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, CoinGroup_Angle, Striker.transform.eulerAngles.z);

            ArrowAngle();
        }
    }


    /// <summary>
    /// Casts a sphere of the striker's radius along its forward direction. The trajectory line is
    /// sized to the first hit, and the aim is accepted once that hit is the Direction target.
    /// </summary>
    private void ArrowAngle()
    {
        if (Aimer1.activeSelf)
        {
            // Mask that includes every layer except layer 9.
            int layerMask = ~(1 << 9);

            if (Physics.SphereCast(Striker.transform.position, Striker_Diameter / 2, Striker.transform.TransformDirection(Vector3.forward),
                out hit, Mathf.Infinity, layerMask))
            {
                // Aimer1's length is the distance minus 0.5, and its centre sits at the distance
                // divided by 2.15. For a hit 4.3 away, the scale is 3.8 and the local z is 2.0.
                // The marker sits one radius short of the contact point.
                float hit_dist = Vector3.Distance(hit.point, Striker.transform.position);
                // Aimer Position And Scale
                Aimer1.transform.localScale = new Vector3(Aimer1.transform.localScale.x, hit_dist - 0.5f, Aimer1.transform.localScale.z);
                Aimer1.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, hit_dist / 2.15f);

                // Striker Direction Point Position
                Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, hit_dist - Striker_Diameter / 2);

                // Aimer 2 Position And Angle After If Collider Found
                if (hit.collider.gameObject.name.Contains("Con_"))
                {
                    // Angle in the x–z plane from the contact point to the coin's centre, which is
                    // the direction that coin would be pushed.
                    float new_angle = Mathf.Atan2((hit.collider.transform.position - hit.point).z, (hit.collider.transform.position - hit.point).x) * Mathf.Rad2Deg;
                    if (Aimer2 != null)
                    {
                        Aimer2.transform.SetParent(hit.collider.transform);
                        Aimer2.transform.localPosition = Vector2.zero;
                    }
                    // The coin's rotation is zeroed so that the world rotation given to its child
                    // Aimer2 lines up with world axes.
                    hit.collider.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

                    if (Aimer2 != null)
                    {
                        Aimer2.transform.eulerAngles = new Vector3(90.0f, -90.0f, new_angle);
                        Aimer2.transform.localPosition = new Vector3(Aimer2.transform.localPosition.y, Aimer2.transform.localPosition.y, Aimer2.transform.localPosition.z);
                        Aimer2.SetActive(true);
                    }
                }
                else
                {
                    Aimer2.SetActive(false);
                }

                // Reaching the Direction target ends aiming. The striker is locked, step 15
                // starts, and the power slider appears.
                if (hit.collider.tag == "Direction")
                {
                    hitcoin = false;    // Prevents The Striker From Moving When A Coin Hits The Striker
                    AddToFinger2 = 15;
                    txt_Msg.text = string.Empty;

                    // Sets the rigidbody to this controller's rotation plus 40° of yaw.
                    striker.gameObject.transform.rotation = this.transform.rotation * Quaternion.Euler(0, 40.0f, 0);

                    striker.constraints = RigidbodyConstraints.FreezeRotation;
                    MainSlider.gameObject.SetActive(true); // show the power slider
                }
            }
        }
    }
    // Striker Aiming And Collision Mechanism Completd.



    private void intaeractdirectoinpoint()
    {
        // Records the cluster's yaw minus 180, then immediately parks the step at 12 while
        // SliderFingerOn plays its hint.
        SendCoinAngle = (CoinHolder.transform.eulerAngles.y - 180.0f);
        Invoke("SliderFingerOn", 0f);
        AddToFinger2 = 12;
        GO_strikerDirectionPoint.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the power hint and instruction. After 1 s, step 9 arms the slider.
    /// </summary>
    private void SliderFingerOn()
    {
        PointDirection.gameObject.SetActive(true);
        PointDirection.Play("Slider Move");
        upperplane.SetActive(true);
        txt_Msg.text = "Drag power to green point to set your force";
        Invoke("SliderValueChangeInvoke", 1f);
    }
    private void SliderValueChangeInvoke()
    {
        AddToFinger2 = 9;
    }
    /// <summary>
    /// Resets the slider, moves to step 14 and shows the power target point.
    /// </summary>
    private void SliderValueChange()
    {
        MainSlider.value = 0.0f;
        AddToFinger2 = 14;
        GO_SliderPoint.gameObject.SetActive(true);
    }

    /// <summary>
    /// Any value above 1 hides the hint animation. The shot fires only when the slider reaches its
    /// maximum.
    /// </summary>
    private void slidevaluInteract()
    {
        if (MainSlider.value > 1.0f)
        {
            PointDirection.gameObject.SetActive(false);
            PointDirection.Stop("Slider Move");
        }
        if (MainSlider.value == MainSlider.maxValue)
        {
            // The force has magnitude 1800 along the striker's yaw θ. Since cos(90°−θ) = sin θ and
            // sin(90°−θ) = cos θ, θ = 0 pushes along +z and θ = 90 pushes along +x.
            Vector3 _Force_ToApply = new Vector3(Mathf.Cos((-(Striker.transform.eulerAngles.y - 90.0f) * Mathf.Deg2Rad)) * 1800, 0, Mathf.Sin((-(Striker.transform.eulerAngles.y - 90.0f)) * Mathf.Deg2Rad) * 1800);
            Aimer1.SetActive(false);
            Aimer2.SetActive(false);
            Striker_Direction.SetActive(false);
            Striker.transform.GetComponent<Rigidbody>().AddForce(_Force_ToApply);
            // Step 13 has no handler. After 3 s, Finger2Invoke returns to step 0 to start the
            // camera demonstration.
            AddToFinger2 = 13;
            MainSlider.value = 0.0f;
            Invoke("Finger2Invoke", 3f);
            GO_SliderPoint.gameObject.SetActive(false);
            txt_Msg.text = string.Empty;
        }
    }

    private void Finger2Invoke()
    {
        AddToFinger2 = 0;
    }
    /// <summary>
    /// Demonstrates tilting by animating the camera 0.3° per frame up to 89°, down to 45°, then up
    /// to 89.98°, while moving the finger hint 0.8 per frame. At the end it shows the start panel
    /// and parks at step 10.
    /// </summary>
    private void Finger2Work()
    {
        Aimer1.SetActive(false);
        Aimer2.SetActive(false);
        Striker_Direction.SetActive(false);
        Finger2.SetActive(true);
        txt_Msg.text = "Drag with two fingers to set the angle of board";
        if (AddToFinger2 == 0)
        {
            // The camera orbits at radius 11.5 in the y–z plane: y = 11.5·sin(pitch) and z =
            // −11.5·cos(pitch). At 90° it sits at (x, 11.5, 0) looking down; at 45° it sits at
            // about (x, 8.13, −8.13).
            Camera.main.transform.eulerAngles = new Vector3(Mathf.Min(Camera.main.transform.eulerAngles.x + 0.3f, 90f), 0, 0);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
                                                   Mathf.Cos(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x)) * 11.5f,
                                                   -(Mathf.Sin(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x))) * 11.5f);
            Finger2.transform.localPosition = new Vector2(Finger2.transform.localPosition.x, Finger2.transform.localPosition.y - 0.8f);
            // Moves to the downward sweep.
            if (Camera.main.transform.eulerAngles.x >= 89.0f)
            {
                AddToFinger2 = 1;
            }
        }
        else if (AddToFinger2 == 1)
        {
            Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x - 0.3f, 0, 0);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
                                                   Mathf.Cos(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x)) * 11.5f,
                                                   -(Mathf.Sin(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x))) * 11.5f);
            Finger2.transform.localPosition = new Vector2(Finger2.transform.localPosition.x, Finger2.transform.localPosition.y + 0.8f);
            // Moves to the final upward sweep.
            if (Camera.main.transform.eulerAngles.x <= 45.0f)
            {
                AddToFinger2 = 2;
            }
        }
        else if (AddToFinger2 == 2)
        {
            Camera.main.transform.eulerAngles = new Vector3(Mathf.Min(Camera.main.transform.eulerAngles.x + 0.3f, 90f), 0, 0);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
                                                   Mathf.Cos(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x)) * 11.5f,
                                                   -(Mathf.Sin(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x))) * 11.5f);
            Finger2.transform.localPosition = new Vector2(Finger2.transform.localPosition.x, Finger2.transform.localPosition.y - 0.8f);
            // The pitch is capped at 90 by Mathf.Min, so this threshold sits just under that cap.
            if (Camera.main.transform.eulerAngles.x >= 89.98f)
            {
                txt_Msg.text = string.Empty;
                Finger2.SetActive(false);
                AddToFinger2 = 10;
                startgame_panel.transform.DOScale(Vector3.one, 0.3f);
            }
        }
    }
    /// <summary>
    /// Parks at step 10.
    /// </summary>
    private void towfingerInteractstart()
    {
        AddToFinger2 = 10;
    }
    /// <summary>
    /// With two or more touches, it maps the first touch's vertical movement since the gesture
    /// began to camera pitch. The striker's z position, rounded to one decimal, chooses which side
    /// of the board the camera orbits from.
    /// </summary>
    private void towfingerInteract()
    {

        if (Input.touchCount >= 2)
        {
            if (MultiTouch == false)
            {
                MultiAngle = Camera.main.transform.eulerAngles.x;
                MultiTouch = true;
            }
            Touch1PosList.Add(Input.GetTouch(0).position);
            // Positive when the first touch has moved down the screen since the gesture began.
            var _YMove_Value = Touch1PosList[0].y - Touch1PosList[Touch1PosList.Count - 1].y;

            var zPos = Mathf.Round(Striker.transform.position.z * 10) / 10;
            
            
             // The new pitch is the start pitch plus 0.4° per pixel, clamped to the range 40 to
             // 90. From 60°, moving 50 px down gives 80°, and moving 100 px up would give 20°,
             // which becomes 40°.
             if ((MultiAngle + (_YMove_Value * 0.4f)) >= 40 && (MultiAngle + (_YMove_Value * 0.4f)) <= 90f)
                {
                    theta = MultiAngle + (_YMove_Value * 0.4f);
                }
                else if ((MultiAngle + (_YMove_Value * 0.4f)) < 40 )
                {
                    theta = 40;
                }
                else if ((MultiAngle + (_YMove_Value * 0.4f)) > 90)
                {
                    theta = 90;
                }
            // The camera only moves when the rounded z equals exactly −3.8 or 3.8, and only while
            // its current pitch is between 40 and 90.
            if (zPos==-3.8f) {
			
                if (Camera.main.transform.eulerAngles.x <= 90f)
                {
                    if (Camera.main.transform.eulerAngles.x >= 40f)
                    {
                        Camera.main.transform.eulerAngles = new Vector3(theta, 0f, 0f);
                        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
                                               Mathf.Cos(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x)) * 11.5f,
                                               -(Mathf.Sin(Mathf.Deg2Rad * (90f - Camera.main.transform.eulerAngles.x))) * 11.5f);
                    }
                
            }
            }
            else if (zPos == 3.8f)
            {

                if (Camera.main.transform.eulerAngles.x <= 90f)
                {
                    if (Camera.main.transform.eulerAngles.x >= 40f)
                    {
                        // Mirror case: the pitch becomes 180 − theta, and z is positive, so the
                        // camera sits on the +z side looking back over the board.
                        Camera.main.transform.eulerAngles = new Vector3(180f-theta, 0f, 0f);
                        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,
                                               Mathf.Cos(Mathf.Deg2Rad * (90f - theta)) * 11.5f,
                                               Mathf.Sin(Mathf.Deg2Rad * (90f - theta)) * 11.5f);
                    }

                }
            }


        }
        // When the gesture ends, the touch history and captured angles are cleared so the next
        // two-finger press starts from the camera's current pitch.
        if (Input.touchCount < 2)
        {
            Touch1PosList.Clear();
            MultiTouch = false;
            MultiAngle = 0;
            theta = 0;
        }
    }
    #endregion
}
