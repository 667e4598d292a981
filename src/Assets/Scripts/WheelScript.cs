/*
 * Runs a two-player spin-the-wheel bonus on the IntroScene, and a per-player cooldown that decides
 * whether each player sees a free-chips button or a watch-video button. ToggleWheel opens the
 * panel and records PlayerClicked. RotateWheel tweens the wheel and resets that player's video
 * quota. When the tween ends, Done starts a one-hour countdown and DoneInvoke reads the final
 * angle. Update_chips then credits the prize to the player's coin string in PlayerPrefs, refreshes
 * the IntroScript labels and stamps the spin time. Meanwhile P1HourCheck and P2HourCheck run every
 * second against those stamps to swap the buttons and timer texts, and all of these steps share
 * PlayerPrefs keys, PlayerClicked and b_Rotation.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using UnityEngine; using UnityEngine.SceneManagement; using UnityEngine.UI; using DG.Tweening; using AdsModule;

public class WheelScript : MonoBehaviour
{
    public GameObject Wheel;
    /// <summary>
    /// True while the wheel panel is scaled open. Update_chips only credits chips when this or
    /// b_Rotation is set, and ToggleWheel flips it.
    /// </summary>
    public bool is_WheelPanelOpen;

    public GameObject WheelPanel, GetPanel, SingleCoin;
    public Text Remain_Time_text;
    /// <summary>
    /// Seconds left on the countdown driven by ShowRemaingTime. Done sets it to 3600 and each tick
    /// decrements it. It is separate from the private remaining_Time below, which differs only in
    /// case and is used by the hourly checks.
    /// </summary>
    public int Remaining_Time;
    public GameObject g_Spin, g_Click, g_Stand, g_Clock, g_Window;
    private DateTime hourly_Last, hourly_Current;
    /// <summary>
    /// Shared scratch value for P1HourCheck and P2HourCheck. Each call overwrites it before reading
    /// it, so the two checks do not see each other's result.
    /// </summary>
    private System.TimeSpan hourly_TimeDiff;
    /// <summary>
    /// Seconds until the cooldown ends, computed by the hourly checks and read at once by
    /// P1ShowRemaingTime or P2ShowRemaingTime. It goes negative once the cooldown has passed.
    /// </summary>
    private int remaining_Time;
    private string bonus_Name;

    /// <summary>
    /// b_Rotation blocks a second spin from the start of RotateWheel until the end of DoneInvoke.
    /// b_SpinAnim enables the pulsing of the spin button in SpinShake.
    /// </summary>
    private bool b_Rotation, b_SpinAnim;
    /// <summary>
    /// Holds 1 or 2 for the player whose wheel is in use. Every per-player branch in this class
    /// compares against these two values, and any other value takes none of those branches.
    /// </summary>
    public int PlayerClicked;
    /// <summary>
    /// Direction flags for the per-frame animations: 0 means shrinking or moving down-left, and 1
    /// means growing or moving up-right.
    /// </summary>
    private int ShakeVal, MovementVal;

    private static WheelScript _instance = null;

    /// <summary>
    /// Returns the scene instance that Awake recorded. If none exists, it creates a new GameObject
    /// with this component, and Awake on that component runs during AddComponent and stores it as
    /// well.
    /// </summary>
    public static WheelScript Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("WheelScript").AddComponent<WheelScript>();
            }
            return _instance;
        }
    }


    /// <summary>
    /// Overwrites any earlier instance, so the most recently awakened component is the one Instance
    /// returns.
    /// </summary>
    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Drive ShowCoinsAddAnimation. PriceWon is drained by factor on each tick and the amount moved
    /// is added to totalChips.
    /// </summary>
    private int PriceWon = 0, factor = 0, totalChips = 0;
    // Use this for initialization
    void Start()
    {
        // The wheel starts idle with the spin button pulsing.
        b_Rotation = false;
        b_SpinAnim = true;

        // Runs before the hourly checks start, so the first check after the one-second delay finds
        // the P1/P2 hourly keys on a first launch of a qualifying version.
        Set_Player_Pref();

        // Both cooldown checks tick once per second, P1 first. They do nothing outside the
        // IntroScene.
        InvokeRepeating("P1HourCheck", 1f, 1f);
        InvokeRepeating("P2HourCheck", 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        // All per-frame work is limited to the IntroScene, including the button animations.
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            if (PlayerClicked == 1)
            {
                // The watch-again and video buttons are disabled once the player's watched count
                // reaches the quota drawn in RotateWheel. While b_watch_video is set they stay
                // enabled even when the quota is used up. For example, with a quota of 3 and 3
                // watched, they dim to half alpha.
                if (!ButtonHandler.Instance.b_watch_video && PlayerPrefs.GetInt("P1VideoWatched") >= PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE"))
                {
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetComponent<Button>().interactable = false;
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetChild(0).transform.GetComponent<Text>().color = new Color(1, 1, 1, .5f);
                    IntroScript.Instance.btn_P1FreeChips_Video.transform.GetComponent<Button>().interactable = false;
                }
                else
                {
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetComponent<Button>().interactable = true;
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetChild(0).transform.GetComponent<Text>().color = new Color(1, 1, 1, 1f);
                    IntroScript.Instance.btn_P1FreeChips_Video.transform.GetComponent<Button>().interactable = true;
                }
            }
            else if (PlayerClicked == 2)
            {
                if (!ButtonHandler.Instance.b_watch_video && PlayerPrefs.GetInt("P2VideoWatched") >= PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE"))
                {
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetComponent<Button>().interactable = false;
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetChild(0).transform.GetComponent<Text>().color = new Color(1, 1, 1, .5f);
                    IntroScript.Instance.btn_P2FreeChips_Video.transform.GetComponent<Button>().interactable = false;
                }
                else
                {
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetComponent<Button>().interactable = true;
                    GetItPanelScript.Instance.btn_WatchAgain.transform.GetChild(0).transform.GetComponent<Text>().color = new Color(1, 1, 1, 1f);
                    IntroScript.Instance.btn_P2FreeChips_Video.transform.GetComponent<Button>().interactable = true;
                }
            }
            // While the free-chips button is showing, the player's video count and timer are
            // hidden. Otherwise the available-video label is shown, and the timer is shown only
            // once the quota is used up. Nothing here hides the timer again in the else branch.
            if (IntroScript.Instance.btn_P1FreeChips_FreeChips.gameObject.activeSelf)
            {
                GetItPanelScript.Instance.G_P1AvailableVideo.gameObject.SetActive(false);
                GetItPanelScript.Instance.G_P1Timer.gameObject.SetActive(false);
            }
            else
            {
                if (PlayerPrefs.GetInt("P1VideoWatched") >= PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE"))
                {
                    GetItPanelScript.Instance.G_P1Timer.gameObject.SetActive(true);
                }
                GetItPanelScript.Instance.G_P1AvailableVideo.gameObject.SetActive(true);
            }
            if (IntroScript.Instance.btn_P2FreeChips_FreeChips.gameObject.activeSelf)
            {
                GetItPanelScript.Instance.G_P2AvailableVideo.gameObject.SetActive(false);
                GetItPanelScript.Instance.G_P2Timer.gameObject.SetActive(false);
            }
            else
            {
                if (PlayerPrefs.GetInt("P2VideoWatched") >= PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE"))
                {
                    GetItPanelScript.Instance.G_P2Timer.gameObject.SetActive(true);
                }
                GetItPanelScript.Instance.G_P2AvailableVideo.gameObject.SetActive(true);
            }
            // Both animations advance by a fixed step per frame, so their speed follows the frame
            // rate.
            SpinShake();
            ArrowMovement();
        }
    }


    public void RotateWheel()
    {
        // A spin is ignored while one is running. DoneInvoke clears the flag after the prize is
        // paid.
        if (!b_Rotation)
        {
            Sound_handler.Instance.Play_SpinSound();
            g_Click.gameObject.SetActive(false);
            // Puts the arrow back at x 210, the upper end of the range ArrowMovement travels.
            g_Click.transform.localPosition = new Vector3(210, 147);
            g_Spin.transform.localScale = Vector2.one;
            b_SpinAnim = false;
            b_Rotation = true;
            // Refreshes both players' button state from their stored spin times and restarts the
            // one-second countdown.
            Instance.checkP1WheelTime();
            Instance.checkP2WheelTime();
            // Tweens the z rotation over 2 seconds to a random integer angle between -840 and
            // -1200 degrees. Done runs when the tween completes.
            Wheel.transform.DORotate(new Vector3(0, 0, UnityEngine.Random.Range(-840, -1200)), 2.0f).OnComplete(Done);

            // A normal spin, where b_watch_video is false, starts a new video quota for the
            // clicked player. The watched count goes to 0, and the available count is drawn from
            // VIDEO_AVAILABLE_MIN to VIDEO_AVAILABLE_MAX. The +1 makes the maximum reachable
            // because the int overload excludes its upper bound, so MIN 2 and MAX 4 give 2, 3 or
            // 4.
            if (PlayerClicked == 1 && !ButtonHandler.Instance.b_watch_video)
            {
                PlayerPrefs.SetInt("P1VideoWatched", 0);
                PlayerPrefs.SetInt("P1_VIDEO_AVAILABLE", UnityEngine.Random.Range(PlayerPrefs.GetInt("VIDEO_AVAILABLE_MIN"), PlayerPrefs.GetInt("VIDEO_AVAILABLE_MAX") + 1));
                // The labels show the remaining count, which right after the reset equals the
                // drawn quota.
                GetItPanelScript.Instance.P1AvailableVideo.text = (PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE") - PlayerPrefs.GetInt("P1VideoWatched")).ToString();
                GetItPanelScript.Instance.VideoCounter.text = (PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE") - PlayerPrefs.GetInt("P1VideoWatched")).ToString();
            }
            else if (PlayerClicked == 2 && !ButtonHandler.Instance.b_watch_video)
            {
                PlayerPrefs.SetInt("P2VideoWatched", 0);
                PlayerPrefs.SetInt("P2_VIDEO_AVAILABLE", UnityEngine.Random.Range(PlayerPrefs.GetInt("VIDEO_AVAILABLE_MIN"), PlayerPrefs.GetInt("VIDEO_AVAILABLE_MAX") + 1));
                GetItPanelScript.Instance.P2AvailableVideo.text = (PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE") - PlayerPrefs.GetInt("P2VideoWatched")).ToString();
                GetItPanelScript.Instance.VideoCounter.text = (PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE") - PlayerPrefs.GetInt("P2VideoWatched")).ToString();
            }
        }
    }
    public void OnClickGetIt()
    {
        // Closes the prize panel, clears the ad reward fields, starts the coin fly-in and ends
        // video mode.
        GetPanel.transform.DOScale(Vector3.zero, .3f);
        GameManager.Instance.AdRewardValue = 0;
        GameManager.Instance.AdRewardCount = 0;
        HideWinPrice();
        ButtonHandler.Instance.b_watch_video = false;
    }

    public void HideWinPrice()
    {
        // Shows the banner that ToggleWheel hid when the wheel opened.
        AdController.Instance.ShowBanner(BannerType.Banner);

        GameObject SingleCoinObj;
        Vector2 point = Vector2.zero;

        // The coins fly toward the clicked player's coin anchor. For any other PlayerClicked
        // value, point stays at zero.
        if (PlayerClicked == 1)
        {
            point = new Vector2(IntroScript.Instance.coinPosition1.transform.localPosition.x, IntroScript.Instance.coinPosition1.transform.localPosition.y);
        }
        if (PlayerClicked == 2)
        {
            point = new Vector2(IntroScript.Instance.coinPosition2.transform.localPosition.x, IntroScript.Instance.coinPosition2.transform.localPosition.y);
        }
        // Spawns 50 coins under this object's parent, each scattered within ±100 in x and ±30 in y
        // of the anchor centre. Each coin's AnimationCurves component receives the target point.
        for (int i = 0; i < 50; i++)
        {
            SingleCoinObj = Instantiate(SingleCoin, new Vector2(0, 0), Quaternion.identity);
            SingleCoinObj.transform.SetParent(transform.parent);
            SingleCoinObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(UnityEngine.Random.Range(-100, 100), UnityEngine.Random.Range(-30, 30));
            SingleCoinObj.GetComponent<AnimationCurves>().endValue = point;
        }
        Sound_handler.Instance.Play_CoinsCollectSound();

        // Starts at once and repeats every 0.07 s until ShowCoinsAddAnimation cancels itself.
        InvokeRepeating("ShowCoinsAddAnimation", 0, 0.07f);
    }

    public void Done()
    {
        // 1 h 0 m 0 s gives 3600 seconds, which starts ShowRemaingTime counting down from one
        // hour.
        int Hrs = 1;
        int Mins = 0;
        int Secs = 0;
        Remaining_Time = Hrs * 60 * 60 + Mins * 60 + Secs;
        Sound_handler.Instance.Stop_SpinSound();
        // Waits 0.6 s after the tween ends before reading the angle and paying out.
        Invoke("DoneInvoke", 0.6f);
    }
    public void DoneInvoke()
    {
        if (GameManager.Instance.b_Debug)
            Debug.Log("PlayerClicked  :  " + PlayerClicked);
        if (GameManager.Instance.b_Debug)
            Debug.Log("angle : " + Wheel.transform.eulerAngles.z);

        // Unity reports eulerAngles.z in the range 0 to 360. A tween target of -1000 therefore
        // reads back as 80, which falls in the 67.5–90 sector and pays 100.
        float angle = Wheel.transform.eulerAngles.z;

        // Each 22.5-degree sector pays a fixed amount. Going up from 0, the sectors pay 200, 100,
        // 1000, 100, 200, 100, 500, 100, 200, 100, 200, 100, 200, 100, 500, 100. The first
        // matching branch wins, so a value on a shared edge goes to the lower sector.
        if (angle > 0 && angle <= 22.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle > 22.5 && angle <= 45)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 45 && angle <= 67.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("1000");
            Update_chips(1000);
        }
        else if (angle > 67.5 && angle <= 90)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 90 && angle <= 112.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle > 112 && angle <= 135)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 135 && angle <= 157.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("500");
            Update_chips(500);
        }
        else if (angle > 157.5 && angle <= 180)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 180 && angle <= 202.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle > 202.5 && angle <= 225)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 225 && angle <= 247.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle > 247.5 && angle <= 270)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 270 && angle <= 292.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle > 292.5 && angle <= 315)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle > 315 && angle <= 337.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("500");
            Update_chips(500);
        }
        else if (angle > 337.5 || angle == 0)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < 0 && angle >= -22.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -22.5 && angle >= -45)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("500");
            Update_chips(500);
        }
        else if (angle < -45 && angle >= -67.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -67.5 && angle >= -90)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle < -90 && angle >= -112.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -112 && angle >= -135)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle < -135 && angle >= -157.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -157.5 && angle >= -180)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle < -180 && angle >= -202.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -202.5 && angle >= -225)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("500");
            Update_chips(500);
        }
        else if (angle < -225 && angle >= -247.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -247.5 && angle >= -270)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }
        else if (angle < -270 && angle >= -292.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -292.5 && angle >= -315)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("1000");
            Update_chips(1000);
        }
        else if (angle < -315 && angle >= -337.5)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("100");
            Update_chips(100);
        }
        else if (angle < -337.5 || angle == 0)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("200");
            Update_chips(200);
        }

        // Cleared only after Update_chips has run. The b_Rotation guard in Update_chips therefore
        // still passes at that point, even when the panel is no longer marked open.
        b_Rotation = false;
    }

    public void Update_chips(int Chips)
    {
        // The prize panel and coin credit only apply while the wheel is open or a spin is
        // finishing. The cooldown stamp at the end of the method is written in either case.
        if (is_WheelPanelOpen || b_Rotation)
        {
            // Writes the prize text into the panel's nested text child, then scales the panel in
            // and switches on its buttons.
            GetPanel.transform.GetChild(0).transform.GetChild(2).transform.GetComponent<Text>().text = Chips + " coins!";
            GetPanel.transform.DOScale(Vector3.one, .3f);
            GetPanel.transform.GetChild(1).gameObject.SetActive(true);
            GetPanel.transform.GetChild(2).gameObject.SetActive(true);
            GetPanel.transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(true);
            GetPanel.transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
            // With the panel open, this closes it. If it is closed and exactly one touch is down,
            // this reopens it instead.
            ToggleWheel(PlayerClicked);

            if (PlayerClicked == 1)
            {
                GetPanel.transform.GetChild(3).transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name");
                // The balance label is filled before the prize is added, so it shows the old
                // total. The "#,#" format groups thousands, so 1500 becomes "1,500".
                GetPanel.transform.GetChild(4).transform.GetComponent<Text>().text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");

                // Coins are stored as a string. They are read back through GameManager's
                // conversion, increased by the prize and written back with the default ToString.
                PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + Chips).ToString());

                if (GameManager.Instance.b_Debug)
                {
                    Debug.Log("Player1  Player1Coins  :  " + GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")));
                    Debug.Log("Player1  Chips  :  " + Chips);
                }
            }
            else if (PlayerClicked == 2)
            {
                GetPanel.transform.GetChild(3).transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name");
                GetPanel.transform.GetChild(4).transform.GetComponent<Text>().text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");

                PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + Chips).ToString());

                if (GameManager.Instance.b_Debug)
                {
                    Debug.Log("Player2  Player2Coins  :  " + GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")));
                    Debug.Log("Player2  Chips  :  " + Chips);
                }
            }

            // The zero case uses plain ToString because "#,#" renders 0 as an empty string. A
            // positive balance gets thousands grouping.
            if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
            {
                IntroScript.Instance.txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
            }
            else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) == 0)
            {
                IntroScript.Instance.txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
            }
            // The local-mode label shows coins minus the table amount. For example, 5000 coins
            // with TableAMT 1000 shows "4,000", a difference of exactly 0 shows "0", and a
            // negative difference falls back to the full coin total.
            if ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))) - PlayerPrefs.GetInt("TableAMT") > 0)
            {
                IntroScript.Instance.txt_LocalModeInfo_P1Coins.text =
                    ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) -
                    PlayerPrefs.GetInt("TableAMT")).ToString("#,#"));
            }
            else if ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))) - PlayerPrefs.GetInt("TableAMT") == 0)
            {
                IntroScript.Instance.txt_LocalModeInfo_P1Coins.text =
                    (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) -
                    PlayerPrefs.GetInt("TableAMT")).ToString();
            }
            else
            {
                IntroScript.Instance.txt_LocalModeInfo_P1Coins.text =
                    (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))).ToString();
            }

            // Only the selected player's remaining coins after the table amount go to the play-as
            // label. SelectedPlayer 0 means Player 1 and 1 means Player 2.
            if (PlayerPrefs.GetInt("SelectedPlayer") == 0 && (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))) - PlayerPrefs.GetInt("TableAMT") > 0)
            {
                IntroScript.Instance.txt_PlayAs_Coins.text = ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
            }
            else if (PlayerPrefs.GetInt("SelectedPlayer") == 0 && (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))) - PlayerPrefs.GetInt("TableAMT") < 0)
            {
                IntroScript.Instance.txt_PlayAs_Coins.text = ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins"))) - PlayerPrefs.GetInt("TableAMT")).ToString();
            }

            if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
            {
                IntroScript.Instance.txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
            }
            else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) == 0)
            {
                IntroScript.Instance.txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
            }
            if ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins"))) - PlayerPrefs.GetInt("TableAMT") > 0)
            {
                IntroScript.Instance.txt_LocalModeInfo_P2Coins.text = ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")))
                    - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
            }
            else if ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins"))) - PlayerPrefs.GetInt("TableAMT") == 0)
            {
                IntroScript.Instance.txt_LocalModeInfo_P2Coins.text = ((GameManager.Instance.Conversion_Of_String_To_Double(
                    PlayerPrefs.GetString("Player2Coins")))
                    - PlayerPrefs.GetInt("TableAMT")).ToString();
            }
            else
            {
                IntroScript.Instance.txt_LocalModeInfo_P2Coins.text =
                    (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins"))).ToString();
            }

            if (PlayerPrefs.GetInt("SelectedPlayer") == 1 && (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins"))) - PlayerPrefs.GetInt("TableAMT") > 0)
            {
                IntroScript.Instance.txt_PlayAs_Coins.text = ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")))
                    - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
            }
            else if (PlayerPrefs.GetInt("SelectedPlayer") == 1 && (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins"))) - PlayerPrefs.GetInt("TableAMT") < 0)
            {
                IntroScript.Instance.txt_PlayAs_Coins.text = ((GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")))
                    - PlayerPrefs.GetInt("TableAMT")).ToString();
            }
        }
        // Stamps the clicked player's spin time and zeroes their watched-video count, which
        // restarts the cooldown seen by the hourly checks.
        if (PlayerClicked == 1)
        {
            P1_Set_Hourly_Prev_Time();
        }
        if (PlayerClicked == 2)
        {
            P2_Set_Hourly_Prev_Time();
        }
    }

    /// <summary>
    /// Only writes a debug log.
    /// </summary>
    public void showrewardAd()
    {
        if (GameManager.Instance.b_Debug)
            Debug.Log("showrewardAd");
    }

    public void checkP1WheelTime()
    {
        DateTime P1_FreeSpinTime = new DateTime();
        try
        {
            // P1prev_time holds a date string. A missing or unparseable value throws, and the
            // catch shows the free-chips button.
            P1_FreeSpinTime = DateTime.Parse(PlayerPrefs.GetString("P1prev_time"));
            // The spin unlocks one hour after the stored time.
            P1_FreeSpinTime = P1_FreeSpinTime.AddHours(1);

            // Cancelling first keeps only one repeating countdown. RotateWheel calls both player
            // checks in a row, so the second restart replaces the first.
            CancelInvoke("ShowRemaingTime");
            InvokeRepeating("ShowRemaingTime", 0f, 1f);

            // Once the hour has passed, the player gets free chips. Before that, they get the
            // video button.
            if (DateTime.Now > P1_FreeSpinTime)
            {
                IntroScript.Instance.btn_P1FreeChips_FreeChips.gameObject.SetActive(true);
                IntroScript.Instance.btn_P1FreeChips_Video.gameObject.SetActive(false);
            }
            else
            {
                IntroScript.Instance.btn_P1FreeChips_FreeChips.gameObject.SetActive(false);
                IntroScript.Instance.btn_P1FreeChips_Video.gameObject.SetActive(true);
            }
        }
        catch
        {
            // With no usable stored time, the player is treated as eligible for a free spin.
            IntroScript.Instance.btn_P1FreeChips_FreeChips.gameObject.SetActive(true);
            IntroScript.Instance.btn_P1FreeChips_Video.gameObject.SetActive(false);
        }
    }
    public void checkP2WheelTime()
    {
        DateTime P2_FreeSpinTime = new DateTime();
        try
        {
            // Same steps as checkP1WheelTime, using the P2prev_time key and Player 2's buttons.
            P2_FreeSpinTime = DateTime.Parse(PlayerPrefs.GetString("P2prev_time"));
            P2_FreeSpinTime = P2_FreeSpinTime.AddHours(1);

            CancelInvoke("ShowRemaingTime");
            InvokeRepeating("ShowRemaingTime", 0f, 1f);

            if (DateTime.Now > P2_FreeSpinTime)
            {
                IntroScript.Instance.btn_P2FreeChips_FreeChips.gameObject.SetActive(true);
                IntroScript.Instance.btn_P2FreeChips_Video.gameObject.SetActive(false);
            }
            else
            {
                IntroScript.Instance.btn_P2FreeChips_FreeChips.gameObject.SetActive(false);
                IntroScript.Instance.btn_P2FreeChips_Video.gameObject.SetActive(true);
            }
        }
        catch
        {
            IntroScript.Instance.btn_P2FreeChips_FreeChips.gameObject.SetActive(true);
            IntroScript.Instance.btn_P2FreeChips_Video.gameObject.SetActive(false);
        }
    }
    public void WatchVideo1()
    {
        // Scales the watch-video panel in. OnClickBackWatchVideo scales it back out.
        WatchVideo.Instance.WatchVideoPanel.transform.DOScale(Vector3.one, .25f);
    }

    public void ToggleWheel(int Player)
    {
        // The banner is hidden whenever the wheel is toggled. OnClickBackWheel and HideWinPrice
        // show it again.
        AdController.Instance.HideBanner(BannerType.Banner);

        {
            // The player is switched only when exactly one touch is registered. With no touch,
            // PlayerClicked keeps its previous value.
            if (Input.touchCount == 1)
                PlayerClicked = Player;
        }
        if (GameManager.Instance.b_Debug)
            Debug.Log("toggle Wheel");

        // Closing does not depend on touch input, so Update_chips can close the panel from code.
        // Opening below needs exactly one touch.
        if (is_WheelPanelOpen)
        {
            WheelPanel.transform.DOScale(Vector3.zero, .25f);
            is_WheelPanelOpen = false;
            b_SpinAnim = true;
            g_Click.gameObject.SetActive(true);
        }
        else if (!is_WheelPanelOpen && Input.touchCount == 1)
        {
            // Opening also restarts the spin-button pulse and shows the arrow hint again.
            WheelPanel.transform.DOScale(Vector3.one, .25f);
            is_WheelPanelOpen = true;
            b_SpinAnim = true;
            g_Click.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing when the panel is already closed. Otherwise it restores the banner, closes the
    /// panel and ends video mode.
    /// </summary>
    public void OnClickBackWheel()
    {
        if (is_WheelPanelOpen)
        {
            AdController.Instance.ShowBanner(BannerType.Banner);

            is_WheelPanelOpen = false;
            WheelPanel.transform.DOScale(Vector3.zero, .25f);
            b_SpinAnim = true;
            g_Click.gameObject.SetActive(true);

            ButtonHandler.Instance.b_watch_video = false;
        }
    }

    public void OnClickBackWatchVideo()
    {
        WatchVideo.Instance.WatchVideoPanel.transform.DOScale(Vector3.zero, .25f);
    }

    private void SpinShake()
    {
        if (b_SpinAnim)
        {
            if (ShakeVal == 0)
            {
                // Shrinks the spin button by 0.003 per frame down to scale 1, then grows it back
                // up to 1.1. One pass takes about 34 frames, since 0.1 / 0.003 ≈ 33.3.
                g_Spin.transform.localScale = new Vector2(g_Spin.transform.localScale.x - 0.003f, g_Spin.transform.localScale.y - 0.003f);
                if (g_Spin.transform.localScale.x <= 1)
                {
                    ShakeVal = 1;
                }
            }
            else if (ShakeVal == 1)
            {
                g_Spin.transform.localScale = new Vector2(g_Spin.transform.localScale.x + 0.003f, g_Spin.transform.localScale.y + 0.003f);
                if (g_Spin.transform.localScale.x >= 1.1f)
                {
                    ShakeVal = 0;
                }
            }
        }
    }

    private void ArrowMovement()
    {
        if (MovementVal == 0)
        {
            // Moves the arrow 1 unit in x and 0.75 in y per frame between x 170 and x 210, so each
            // leg takes 40 frames.
            g_Click.transform.localPosition = new Vector2(g_Click.transform.localPosition.x - 1f, g_Click.transform.localPosition.y - 0.75f);
            if (g_Click.transform.localPosition.x <= 170)
            {
                MovementVal = 1;
            }
        }
        else if (MovementVal == 1)
        {
            g_Click.transform.localPosition = new Vector2(g_Click.transform.localPosition.x + 1f, g_Click.transform.localPosition.y + 0.75f);
            if (g_Click.transform.localPosition.x >= 210)
            {
                MovementVal = 0;
            }
        }
    }

    private void ShowCoinsAddAnimation()
    {
        // Each tick moves factor from PriceWon into totalChips. When PriceWon is no longer
        // positive, the repeat is cancelled, so PriceWon 100 with factor 20 runs five moves and
        // stops on the sixth tick.
        if (PriceWon > 0)
        {
            PriceWon = PriceWon - factor;
            totalChips = totalChips + factor;
        }
        else
        {
            CancelInvoke("ShowCoinsAddAnimation");
        }
    }

    private void Set_Player_Pref()
    {
        // Parses the app version with the invariant culture, so "2.1" reads as 2.1 whatever the
        // device locale.
        float NumVersion = float.Parse(Application.version, System.Globalization.CultureInfo.InvariantCulture);

        // Runs once on version 2.1 or later. The SetPlayerPref flag set at the end stops it from
        // running on later launches.
        if (NumVersion >= 2.1f && PlayerPrefs.GetInt("SetPlayerPref") != 1)
        {
            // Stamps Player 1's time and zeroes the watched count, then the lines below overwrite
            // the stored hour with the hour one hour earlier.
            P1_Set_Hourly_Prev_Time();
            PlayerPrefs.SetInt("P1_HOURLY_PREV_YEAR", DateTime.Now.Year); //These I set the present time to now
            PlayerPrefs.SetInt("P1_HOURLY_PREV_MONTH", DateTime.Now.Month);
            PlayerPrefs.SetInt("P1_HOURLY_PREV_DAY", DateTime.Now.Day);
            // Backdating the hour makes the first hourly check see about a 60-minute gap. For
            // example, launching at 14:20 stores 13:20, which with SPIN_TIMER_NEW of 1 meets the
            // 60-minute threshold and shows free chips at once.
            PlayerPrefs.SetInt("P1_HOURLY_PREV_HOURS", DateTime.Now.AddHours(-1).Hour);
            PlayerPrefs.SetInt("P1_HOURLY_PREV_MINUTE", DateTime.Now.Minute);
            PlayerPrefs.SetInt("P1_HOURLY_PREV_SECOND", DateTime.Now.Second);
            PlayerPrefs.SetInt("P1VideoWatched", 0);

            PlayerPrefs.SetInt("P2_HOURLY_PREV_YEAR", DateTime.Now.Year); //These I set the present time to now
            PlayerPrefs.SetInt("P2_HOURLY_PREV_MONTH", DateTime.Now.Month);
            PlayerPrefs.SetInt("P2_HOURLY_PREV_DAY", DateTime.Now.Day);
            PlayerPrefs.SetInt("P2_HOURLY_PREV_HOURS", DateTime.Now.AddHours(-1).Hour);
            PlayerPrefs.SetInt("P2_HOURLY_PREV_MINUTE", DateTime.Now.Minute);
            PlayerPrefs.SetInt("P2_HOURLY_PREV_SECOND", DateTime.Now.Second);
            PlayerPrefs.SetInt("P2VideoWatched", 0);

            PlayerPrefs.SetInt("SetPlayerPref", 1);
        }
    }

    private void ShowRemaingTime()
    {
        // Splits the seconds into h:m:s. For 3725, h = 1, m = 62 % 60 = 2 and s = (3725 - 120) %
        // 60 = 5, which gives "01:02:05".
        var h = Mathf.FloorToInt(Remaining_Time / 3600);
        var m = Mathf.FloorToInt(Remaining_Time / 60) % 60;
        var s = Mathf.FloorToInt(Remaining_Time - (m * 60)) % 60;
        string timer = string.Format("{0:00}:{1:00}:{2:00}", h, m, s);

        Remain_Time_text.text = timer;

        // The text is written before the decrement, so the label shows "00:00:00" before the
        // repeat is cancelled.
        if (Remaining_Time > 0)
        {
            Remaining_Time--;
        }
        else
        {
            CancelInvoke("ShowRemaingTime");
        }

    }

    private void P1HourCheck()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            // Rebuilds the current time to whole seconds, matching the precision of the stored
            // stamp.
            DateTime P1_HourlyCurrentTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second); //Getting current time.

            // Does nothing until Player 1's stamp exists. Set_Player_Pref or a finished spin
            // creates it.
            if (PlayerPrefs.HasKey("P1_HOURLY_PREV_YEAR"))
            {
                DateTime P1_HourlyPreviousTime = new DateTime(//Taking date and times from player prefs and saving it to datetime.
                    PlayerPrefs.GetInt("P1_HOURLY_PREV_YEAR"),
                    PlayerPrefs.GetInt("P1_HOURLY_PREV_MONTH"),
                    PlayerPrefs.GetInt("P1_HOURLY_PREV_DAY"),
                    PlayerPrefs.GetInt("P1_HOURLY_PREV_HOURS"),
                    PlayerPrefs.GetInt("P1_HOURLY_PREV_MINUTE"),
                    PlayerPrefs.GetInt("P1_HOURLY_PREV_SECOND"));

                // Duration takes the absolute value, so a stamp in the future still gives a
                // positive gap.
                hourly_TimeDiff = P1_HourlyCurrentTime.Subtract(P1_HourlyPreviousTime).Duration();


                // Adds up whole minutes of the gap, ignoring seconds, and compares them with
                // SPIN_TIMER_NEW hours converted to minutes. For example, SPIN_TIMER_NEW 0.5 needs
                // 30 minutes, and a gap of 29 m 59 s still shows the video button.
                if ((hourly_TimeDiff.Days * 1440 + hourly_TimeDiff.Hours * 60 + hourly_TimeDiff.Minutes) >= (int)(PlayerPrefs.GetFloat("SPIN_TIMER_NEW") * 60f))
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("SPIN_TIMER_NEW  :  " + PlayerPrefs.GetFloat("SPIN_TIMER_NEW"));
                        Debug.Log("P1HourCheckP1HourCheckP1HourCheck  :  " + PlayerPrefs.GetFloat("SPIN_TIMER_NEW") * 60f);
                    }
                    IntroScript.Instance.btn_P1FreeChips_FreeChips.gameObject.SetActive(true);
                    IntroScript.Instance.btn_P1FreeChips_Video.gameObject.SetActive(false);
                }
                else
                {
                    IntroScript.Instance.btn_P1FreeChips_FreeChips.gameObject.SetActive(false);
                    IntroScript.Instance.btn_P1FreeChips_Video.gameObject.SetActive(true);

                    // While cooling down, the video button is disabled once the player has watched
                    // their whole quota.
                    if (PlayerPrefs.GetInt("P1VideoWatched") >= PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE"))
                    {
                        IntroScript.Instance.btn_P1FreeChips_Video.transform.GetComponent<Button>().interactable = false;
                    }
                    else
                    {
                        IntroScript.Instance.btn_P1FreeChips_Video.transform.GetComponent<Button>().interactable = true;
                    }
                }
                // TotalHours already includes whole days, so totalSeconds is correct for gaps
                // longer than a day.
                var hours = (int)hourly_TimeDiff.TotalHours;
                var minutes = hourly_TimeDiff.Minutes;
                var seconds = hourly_TimeDiff.Seconds;
                int totalSeconds = hours * 60 * 60 + minutes * 60 + seconds;

                // Seconds left are the timer length minus the elapsed seconds. For example, with
                // SPIN_TIMER_NEW 1 and a 45 m 30 s gap, 3600 - 2730 leaves 870, which displays as
                // "00:14:30".
                remaining_Time = (int)(PlayerPrefs.GetFloat("SPIN_TIMER_NEW") * 60f * 60f - totalSeconds);
                P1ShowRemaingTime();
            }
        }
    }

    private void P1ShowRemaingTime()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            var h = Mathf.FloorToInt(remaining_Time / 3600);
            var m = Mathf.FloorToInt(remaining_Time / 60) % 60;
            var s = Mathf.FloorToInt(remaining_Time - (m * 60)) % 60;
            // A passed cooldown makes remaining_Time negative, and integer division and remainder
            // keep the sign. -30 gives s = -30, so the guard skips the update and the last shown
            // time stays.
            if (h >= 0 && m >= 0 && s >= 0)
            {
                string timer = string.Format("{0:00}:{1:00}:{2:00}", h, m, s);

                // The shared wheel timer label follows only the player whose wheel is open. The
                // Get-It panel's own P1 label is updated in every case.
                if (PlayerClicked == 1)
                    Remain_Time_text.text = timer;

                GetItPanelScript.Instance.P1Timer.text = timer;
            }
        }
    }

    private void P1_Set_Hourly_Prev_Time()
    {
        PlayerPrefs.SetInt("P1_HOURLY_PREV_YEAR", DateTime.Now.Year);
        PlayerPrefs.SetInt("P1_HOURLY_PREV_MONTH", DateTime.Now.Month);
        PlayerPrefs.SetInt("P1_HOURLY_PREV_DAY", DateTime.Now.Day);
        PlayerPrefs.SetInt("P1_HOURLY_PREV_HOURS", DateTime.Now.Hour);
        PlayerPrefs.SetInt("P1_HOURLY_PREV_MINUTE", DateTime.Now.Minute);
        PlayerPrefs.SetInt("P1_HOURLY_PREV_SECOND", DateTime.Now.Second);
        // Starting a new cooldown also empties the watched-video count. The quota itself is
        // redrawn only in RotateWheel.
        PlayerPrefs.SetInt("P1VideoWatched", 0);
    }
    /// <summary>
    /// Same steps as P1HourCheck, using the P2 keys, labels and buttons.
    /// </summary>
    private void P2HourCheck()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            DateTime P2_HourlyCurrentTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second); //Getting current time.

            if (PlayerPrefs.HasKey("P2_HOURLY_PREV_YEAR"))
            {
                DateTime P2_HourlyPreviousTime = new DateTime(//Taking date and times from player prefs and saving it to datetime.
                    PlayerPrefs.GetInt("P2_HOURLY_PREV_YEAR"),
                    PlayerPrefs.GetInt("P2_HOURLY_PREV_MONTH"),
                    PlayerPrefs.GetInt("P2_HOURLY_PREV_DAY"),
                    PlayerPrefs.GetInt("P2_HOURLY_PREV_HOURS"),
                    PlayerPrefs.GetInt("P2_HOURLY_PREV_MINUTE"),
                    PlayerPrefs.GetInt("P2_HOURLY_PREV_SECOND"));

                hourly_TimeDiff = P2_HourlyCurrentTime.Subtract(P2_HourlyPreviousTime).Duration();

                // Unlike P1HourCheck, the minutes are compared with the unrounded float
                // SPIN_TIMER_NEW × 60.
                if ((hourly_TimeDiff.Days * 1440 + hourly_TimeDiff.Hours * 60 + hourly_TimeDiff.Minutes) >= PlayerPrefs.GetFloat("SPIN_TIMER_NEW") * 60f)
                {
                    IntroScript.Instance.btn_P2FreeChips_FreeChips.gameObject.SetActive(true);
                    IntroScript.Instance.btn_P2FreeChips_Video.gameObject.SetActive(false);
                }
                else
                {
                    IntroScript.Instance.btn_P2FreeChips_FreeChips.gameObject.SetActive(false);
                    IntroScript.Instance.btn_P2FreeChips_Video.gameObject.SetActive(true);

                    if (PlayerPrefs.GetInt("P2VideoWatched") >= PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE"))
                    {
                        IntroScript.Instance.btn_P2FreeChips_Video.transform.GetComponent<Button>().interactable = false;
                    }
                    else
                    {
                        IntroScript.Instance.btn_P2FreeChips_Video.transform.GetComponent<Button>().interactable = true;
                    }
                }
                var hours = (int)hourly_TimeDiff.TotalHours;
                var minutes = hourly_TimeDiff.Minutes;
                var seconds = hourly_TimeDiff.Seconds;
                int totalSeconds = hours * 60 * 60 + minutes * 60 + seconds;

                remaining_Time = (int)(PlayerPrefs.GetFloat("SPIN_TIMER_NEW") * 60f * 60f - totalSeconds);
                P2ShowRemaingTime();
            }
        }
    }

    /// <summary>
    /// Same formatting and negative-value guard as P1ShowRemaingTime, applied to the P2 labels.
    /// </summary>
    private void P2ShowRemaingTime()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            var h = Mathf.FloorToInt(remaining_Time / 3600);
            var m = Mathf.FloorToInt(remaining_Time / 60) % 60;
            var s = Mathf.FloorToInt(remaining_Time - (m * 60)) % 60;
            if (h >= 0 && m >= 0 && s >= 0)
            {
                string timer = string.Format("{0:00}:{1:00}:{2:00}", h, m, s);

                if (PlayerClicked == 2)
                    Remain_Time_text.text = timer;

                GetItPanelScript.Instance.P2Timer.text = timer;
            }
        }
    }

    /// <summary>
    /// Same steps as P1_Set_Hourly_Prev_Time, using the P2 keys.
    /// </summary>
    private void P2_Set_Hourly_Prev_Time()
    {
        PlayerPrefs.SetInt("P2_HOURLY_PREV_YEAR", DateTime.Now.Year);
        PlayerPrefs.SetInt("P2_HOURLY_PREV_MONTH", DateTime.Now.Month);
        PlayerPrefs.SetInt("P2_HOURLY_PREV_DAY", DateTime.Now.Day);
        PlayerPrefs.SetInt("P2_HOURLY_PREV_HOURS", DateTime.Now.Hour);
        PlayerPrefs.SetInt("P2_HOURLY_PREV_MINUTE", DateTime.Now.Minute);
        PlayerPrefs.SetInt("P2_HOURLY_PREV_SECOND", DateTime.Now.Second);
        PlayerPrefs.SetInt("P2VideoWatched", 0);
    }
}
