/*
 * Runs the intro menu scene: one MonoBehaviour holds references to every menu panel, popup, label
 * and button, and fills them from PlayerPrefs. Awake registers the component as the shared
 * instance. Start runs only in the scene named IntroScene, and if isTemepered reports a mismatch
 * it shows TemperedPanel and skips the rest of the setup. Otherwise Start lays out popups for two
 * aspect ratios, paints names, coins, ticks, stats and arrow colours, then may open the update
 * panel or the in-house ad. Every frame, Update animates the loaders and checks whether the
 * selected player or players can afford the stake, writing TableAMT back when needed. PlayerPrefs
 * keys such as TableAMT, SelectedPlayer, PlayWithCoins, Player1Coins and Player2Coins are the
 * shared state, read and written both here and by the other scripts it calls.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Expects to sit on a scene object with its inspector fields wired, because Start, Update and the
/// Fetch methods dereference most of them directly.
/// </summary>
public class IntroScript : MonoBehaviour
{
    #region Variable Declaration

    //
    //      Singleton
    //

    private static IntroScript _instance = null;

    /// <summary>
    /// Returns the component that Awake stored. Only if none has awoken yet does it build a new
    /// GameObject named IntroScript and add the component to it; that fallback object has none of
    /// the inspector references set.
    /// </summary>
    public static IntroScript Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("IntroScript").AddComponent<IntroScript>();
            }

            return _instance;
        }
    }

    [Header("Enter Name Panel")]

    public GameObject EnterNamePanel;

    /// <summary>
    /// Play button of the toss / enter-name panel; the panels here are shown and hidden by other
    /// scripts, and this file only initialises their contents.
    /// </summary>
    public GameObject btn_EnterNamePanel_Play;

    public Text txt_EnterNamePanel_TossWinner;

    public Text txt_EnterNamePanel_Orientation;

    /// <summary>
    /// Orientation option 1. Start shows its tick when the Orientation pref is 0 and option 2's
    /// tick when it is 1; any other value leaves both ticks as the scene has them.
    /// </summary>
    public GameObject btn_EnterNamePanel_Orientation1;

    public GameObject tick_EnterNamePanel_Orientation1;

    public GameObject btn_EnterNamePanel_Orientation2;

    public GameObject tick_EnterNamePanel_Orientation2;

    public GameObject btn_EnterNamePanel_Ok;

    /// <summary>
    /// Start resets this to false.
    /// </summary>
    [HideInInspector] public bool b_EnterNamePanel;

    //
    //      Game Selection Panel
    //

    [Header("Game Selection Panel")]

    public GameObject GameSelectionPanel;

    public GameObject GameSelectionPanel_WhiteBag;

    public GameObject GameSelectionPanel_BlackBag;

    /// <summary>
    /// Update sets this button and the Black and White button interactable every frame, depending
    /// on PlayWithCoins, the mode, and whether the balances reach 100 coins.
    /// </summary>
    public GameObject Btn_GameSelectionPanel_Freestyle;

    public GameObject Btn_GameSelectionPanel_BlackAndWhite;

    public GameObject GameSelectionPanel_Rules;

    public Text txt_GameSelectionPanel_Select;

    public GameObject btn_GameSelectionPanel_Play;

    public Text txt_GameSelectionPanel_TossWinner;

    public GameObject GameSelectionPanel_WhiteSelectionPatch;

    public GameObject GameSelectionPanel_BlackSelectionPatch;

    public GameObject GameSelectionPanel_Black;

    public GameObject GameSelectionPanel_White;

    /// <summary>
    /// Update hides or shows this label together with the win label, the stake box and the
    /// plus/minus buttons, all as one group.
    /// </summary>
    public Text txt_GameSelectionPanel_TableAMT;

    public Text txt_GameSelectionPanel_WinAMT;

    public GameObject GameSelectionPanel_Box;

    /// <summary>
    /// Shows TableAMT with group separators whenever Update changes the stake, for example "1,500".
    /// </summary>
    public Text txt_GameSelectionPanel_BoxAMT;

    /// <summary>
    /// Shows twice TableAMT as the possible winnings, for example 1,500 staked shows "3,000".
    /// </summary>
    public Text txt_GameSelectionPanel_WinAMT2;
    
    /// <summary>
    /// Lowers the stake. Update disables it while TableAMT equals 100, the smallest stake the coin
    /// checks allow.
    /// </summary>
    public GameObject btn_GameSelectionPanel_Min;

    /// <summary>
    /// Raises the stake. Update disables it when a balance involved is not above TableAMT.
    /// </summary>
    public GameObject btn_GameSelectionPanel_Plus;

    public GameObject btn_GameSelectionPanel_PlayAs;

    /// <summary>
    /// Update sets its scale to one in every local-mode branch, so it shows only after local mode
    /// has been chosen.
    /// </summary>
    public GameObject GameSelectionPanel_LocalModeInfo;

    /// <summary>
    /// Message line for insufficient coins. Update shows it, with the player names built into the
    /// text, when a balance is below 100, and hides it otherwise.
    /// </summary>
    public Text txt_GameSelectionPanel_Msg;

    /// <summary>
    /// Start deactivates this and backgameselection when the scene opens.
    /// </summary>
    public GameObject back;

    public GameObject backgameselection;

    /// <summary>
    /// Update treats the game selection panel as closed only when this is false and the panel's
    /// scale is exactly zero.
    /// </summary>
    [HideInInspector] public bool b_GameSelectionPanel;

    //
    //      Play As
    //

    [Header("Game Selection Play As")]

    public Text txt_PlayAs_PlayerName;

    public GameObject PlayAs_Coin_Img;

    /// <summary>
    /// Shows the selected player's balance minus TableAMT, falling back to the full balance when
    /// the stake exceeds it.
    /// </summary>
    public Text txt_PlayAs_Coins;

    /// <summary>
    /// Start resets this to false.
    /// </summary>
    [HideInInspector] public bool b_PlayAsPanel;

    //
    //      Local Mode Info
    //

    [Header("Game Selection Local Mode Info")]

    public Text txt_LocalModeInfo_P1Name;

    /// <summary>
    /// Player 1 balance minus the stake, painted by Start, FetchLambda and Update in local mode.
    /// </summary>
    public Text txt_LocalModeInfo_P1Coins;

    public GameObject LocalModeInfo_P1Coinimg;

    public Text txt_LocalModeInfo_P2Name;

    public Text txt_LocalModeInfo_P2Coins;

    public GameObject LocalModeInfo_P2Coinimg;

    //
    //      Quit Panel
    //

    [Header("Quit Panel")]

    public GameObject QuitPanel;

    public GameObject QuitPanel_QuitPopup;

    //
    //      Striker Selection
    //

    [Header("Striker Selection Panel")]

    public GameObject StrikerSelectionPanel;

    /// <summary>
    /// Striker arrows whose colours OffImage sets from SwipeStriker.Instance.DisableColorList when
    /// StrikerNo is at either end value.
    /// </summary>
    public GameObject img_StrikerSelectionPopup_LeftArrow;

    public GameObject img_StrikerSelectionPopup_RightArrow;

    [HideInInspector] public bool b_StrikerSelectionPanel;

    //
    //      Board Selection
    //

    [Header("Board Selection Panel")]

    public GameObject BoardSelectionPanel;

    /// <summary>
    /// Board arrows coloured by OffImage from SwipeBoard.Instance.DisableColorList according to
    /// BoardNo.
    /// </summary>
    public GameObject img_BoardSelectionPanel_LeftArrow;

    public GameObject img_BoardSelectionPanel_RightArrow;

    //
    //      Theme Selection
    //

    [Header("Theme Selection Panel")]

    public GameObject ThemeSelectionPanel;

    /// <summary>
    /// Theme arrows coloured by OffImage from SwipeTheme.Instance.DisableColorList according to
    /// ThemeNo.
    /// </summary>
    public GameObject img_Theme_LeftArrow;

    public GameObject img_Theme_RightArrow;

    /// <summary>
    /// Start resets this flag and b_ThemeSelectionPanel to false.
    /// </summary>
    [HideInInspector] public bool b_BoardSelectionPanel;

    [HideInInspector] public bool b_ThemeSelectionPanel;

    //
    //      Setting Panel
    //

    [Header("Setting Panel")]

    public GameObject SettingPanel;

    public GameObject btn_SettingPanel_ThemeSelection;

    public GameObject btn_SettingPanel_Support;

    public GameObject btn_SettingPanel_BoardSelection;

    public GameObject btn_SettingPanel_Music;

    public GameObject img_SettingPanel_MusicOn;

    public GameObject img_SettingPanel_MusicOff;

    public GameObject btn_SettingPanel_Rules;

    public GameObject btn_SettingPanel_StrikerSelection;

    public GameObject btn_SettingPanel_Sound;

    public GameObject img_SettingPanel_SoundOn;

    public GameObject img_SettingPanel_SoundOff;

    public GameObject btn_SettingPanel_Help;

    public GameObject SettingPanel_GameName;

    public Text txt_SettingPanel_Version;

    public GameObject SettingPanel_Support;

    /// <summary>
    /// Start resets this to false.
    /// </summary>
    [HideInInspector] public bool b_SettingPanel;

    //
    //      Rules Panel
    //

    [Header("Rules Panel")]

    public GameObject RulesPanel;

    public GameObject btn_RulesBack;

    /// <summary>
    /// Start resets this to false.
    /// </summary>
    [HideInInspector] public bool b_RulesPanel;

    //
    //      InHouseAd Panel
    //

    [Header("InHouseAd Panel")]

    public GameObject InHouseAdPanel;

    /// <summary>
    /// Start halves this ad's scale on both handled aspect ratios.
    /// </summary>
    public GameObject InHouseAdPanel_Ad;

    [HideInInspector] public bool Is_inHouseOpen;
    //
    //      Update Panel
    //

    [Header("InHouseAd Panel")]

    public GameObject UpdatePanel;

    /// <summary>
    /// Start halves this popup's scale and anchors it at (0, 30) on both handled aspect ratios.
    /// </summary>
    public GameObject UpdatePopup;

    [HideInInspector] public bool is_update_open;

    //
    //      Player1 Name Panel
    //

    [Header("Player1 Name Panel")]

    public GameObject P1NamePanel;

    /// <summary>
    /// Start resets this popup and P2NamePopup to unit scale on both handled aspect ratios.
    /// </summary>
    public GameObject P1NamePopup;

    /// <summary>
    /// FetchLambda sets this sprite from GameManager.Instance.PlayerImg at index P1Selected_Pic.
    /// </summary>
    public GameObject P1Photo;

    public GameObject P1NamePanel_ContainerParent;

    public GameObject btn_P1NamePanel_Continue;

    /// <summary>
    /// FetchLambda uses P1Selected_Pic as a child index here and activates the first child of that
    /// entry.
    /// </summary>
    public GameObject P1NamePanel_Container;

    //
    //      Player2 Name Panel
    //

    [Header("Player2 Name Panel")]

    public GameObject P2NamePanel;

    public GameObject P2NamePopup;

    public GameObject P2Photo;

    public GameObject P2NamePanel_ContainerParent;

    public GameObject btn_P2NamePanel_Continue;

    public GameObject P2NamePanel_Container;
    
    //
    //      Player1 Name Box
    //

    [Header("Player1 Name Box")]

    public Text txt_P1NameBox_Name;

    /// <summary>
    /// Shows Player1Coins in full, with separators when positive, unlike the stake-adjusted labels.
    /// </summary>
    public Text txt_P1NameBox_Coin;

    /// <summary>
    /// Avatar in the name box; it gets the same PlayerImg sprite as P1Photo.
    /// </summary>
    public GameObject img_P1NameBox_Player;

    public GameObject coinPosition1;

    //
    //      Player2 Name Box
    //

    [Header("Player2 Name Box")]

    public Text txt_P2NameBox_Name;

    public Text txt_P2NameBox_Coin;

    public GameObject img_P2NameBox_Player;

    public GameObject coinPosition2;

    //
    //      Player Selection Panel
    //

    [Header("Player Selection Panel")]

    public GameObject PlayerSelectionPanel;

    public GameObject PlayerSelectionPopup;

    /// <summary>
    /// Start and FetchLambda show this tick when SelectedPlayer is 0 and Tick2 when it is 1.
    /// </summary>
    public GameObject PlayerSelectionPopup_Tick1;

    public Text txt_PlayerSelectionPopup_Player1Name;

    public GameObject PlayerSelectionPopup_Tick2;

    public Text txt_PlayerSelectionPopup_Player2Name;

    //
    //      Player With Object
    //

    [Header("Player With Obj")]

    public GameObject PlayWithObj_Tick;

    //
    //      Player1 Free Chips
    //

    [Header("Player1 Free Chips")]

    public GameObject P1FreeChips;

    /// <summary>
    /// On the 37:18 aspect ratio Start moves this panel and P2FreeChips to y = -140, keeping their
    /// x positions.
    /// </summary>
    public GameObject btn_P1FreeChips_FreeChips;

    public GameObject btn_P1FreeChips_Video;

    //
    //      Player2 Free Chips
    //

    [Header("Player2 Free Chips")]

    public GameObject P2FreeChips;

    public GameObject btn_P2FreeChips_FreeChips;

    public GameObject btn_P2FreeChips_Video;

    //
    //      Player1 Stats Panel
    //

    [Header("Player1 Stats Panel")]

    public GameObject P1StatsPanel;

    /// <summary>
    /// Filled by FetchStats with "v/s " followed by the other player's name.
    /// </summary>
    public Text txt_P1StatsPanel_LocalMode;

    public Text txt_P1StatsPanel_PlayerName;

    // VsCom Stats

    [Space]

    public Text txt_VsCom_P1StatsPanel_Free_Win;

    public Text txt_VsCom_P1StatsPanel_Free_Lose;

    public Text txt_VsCom_P1StatsPanel_Free_Tie;

    public Text txt_VsCom_P1StatsPanel_Multi_Win;

    public Text txt_VsCom_P1StatsPanel_Multi_Lose;

    // Local Stats

    [Space]

    public Text txt_Local_P1StatsPanel_Free_Win;

    public Text txt_Local_P1StatsPanel_Free_Lose;

    public Text txt_Local_P1StatsPanel_Free_Tie;

    public Text txt_Local_P1StatsPanel_Multi_Win;

    public Text txt_Local_P1StatsPanel_Multi_Lose;

    //
    //      Player2 Stats Panel
    //

    [Header("Player2 Stats Panel")]

    public GameObject P2StatsPanel;

    public Text txt_P2StatsPanel_LocalMode;

    public Text txt_P2StatsPanel_PlayerName;

    // VsCom Stats

    [Space]

    public Text txt_VsCom_P2StatsPanel_Free_Win;

    public Text txt_VsCom_P2StatsPanel_Free_Lose;

    public Text txt_VsCom_P2StatsPanel_Free_Tie;

    public Text txt_VsCom_P2StatsPanel_Multi_Win;

    public Text txt_VsCom_P2StatsPanel_Multi_Lose;

    // Local Stats

    [Space]

    public Text txt_Local_P2StatsPanel_Free_Win;

    public Text txt_Local_P2StatsPanel_Free_Lose;

    public Text txt_Local_P2StatsPanel_Free_Tie;

    public Text txt_Local_P2StatsPanel_Multi_Win;

    public Text txt_Local_P2StatsPanel_Multi_Lose;

    //
    //      Ad Loader Panel
    //

    [Header("Still Loading Ad Panel")]

    public GameObject AdLoaderPanel;

    /// <summary>
    /// While AdLoaderPanel is active, Update turns this circle 1 degree per frame.
    /// </summary>
    public GameObject AdLoader_Loading_Circle;

    //
    //      Still Loading Ad Panel
    //

    [Header("Still Loading Ad Panel")]

    public GameObject StillLoadingAdPanel;

    /// <summary>
    /// While StillLoadingAdPanel is active, Update turns this circle 2 degrees per frame, twice the
    /// speed of the ad loader.
    /// </summary>
    public GameObject StillLoadingAd_Loading_Circle;

    //
    //      miscellaneous
    //

    [Header("miscellaneous")]

    public GameObject IntroPatch;

    public GameObject SettingsPatch;

    public Button Btn_VsLocalMode;

    public Button Btn_VsComputer;

    public Button Btn_Settings;

    public Button Btn_FinalQuit;

    public GameObject TossCoin;
    public GameObject CoinAnimation;    //  Public animation of coins for local mode
    /// <summary>
    /// Activated in Start when isTemepered returns true, in place of all the normal menu setup.
    /// </summary>
    public GameObject TemperedPanel;


    /// <summary>
    /// Start sets this to false. While it is true, Update skips the mode-specific coin checks but
    /// still runs the TableAMT reset and the name truncation.
    /// </summary>
    [HideInInspector] public bool b_Play;

    [HideInInspector] public int Player_No;

    /// <summary>
    /// Direction of the next-free-coins pulse in Update: 0 grows the text and 1 shrinks it.
    /// </summary>
    [HideInInspector] public int GetPanelScaler;

    //
    //      Loader
    //

    [Header("Loader")]

    public GameObject SpinRetry;

    public GameObject SpinLoader;

    public Button btn_SpineloaderRetry;

    public Button btn_SpineReplayloaderRetry;

    public System.Collections.Generic.List<Sprite> CoinImg = new System.Collections.Generic.List<Sprite>();

    #endregion Variable Declaration

    #region Monobehaviour Functions

    //
    //      Awake Function
    //

    void Awake()
    {
        // The scene-placed component replaces any fallback that Instance might have built, so
        // later Instance calls reach the wired object.
        _instance = this;         

        // Start asks for the banner again when the scene is IntroScene.
        AdsModule.AdController.Instance.ShowBanner(AdsModule.BannerType.Banner);
    }

    //
    //      Start Function
    //

    void Start()
    {
        // Everything in Start depends on this exact scene name; in any other scene Start does
        // nothing.
        if (SceneManager.GetActiveScene().name == "IntroScene")             // Check if active scene is intro scene or not
        {
            AdsModule.AdController.Instance.ShowBanner(AdsModule.BannerType.Banner); 


            // The back buttons start hidden.
            backgameselection.gameObject.SetActive(false);
            back.gameObject.SetActive(false);


            // Fetch Available Videos for 2 Player

            GetItPanelScript.Instance.P1AvailableVideo.text = (PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE") - PlayerPrefs.GetInt("P1VideoWatched")).ToString();
            // Shows each player's remaining videos as the available count minus the watched count,
            // for example 5 available and 2 watched shows "3". The line above does the same for
            // player 1, and nothing clamps the result at zero.
            GetItPanelScript.Instance.P2AvailableVideo.text = (PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE") - PlayerPrefs.GetInt("P2VideoWatched")).ToString();

            // Exact Vector2 equality, so only a ratio reported as exactly 37:18 matches. The 2:1
            // branch below handles the other case, and any other ratio keeps the scene's own
            // layout.
            if (AspectRatio.GetAspectRatio() == new Vector2(37f, 18f))          // Normal Screen size
            {
                UpdatePopup.transform.localScale = new Vector2(0.5f, 0.5f);

                UpdatePopup.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 30f);

                // Only the y position changes; the x position is read back and kept.
                P1FreeChips.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(P1FreeChips.transform.GetComponent<RectTransform>().anchoredPosition.x, -140f);

                P2FreeChips.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(P2FreeChips.transform.GetComponent<RectTransform>().anchoredPosition.x, -140f);

                P1NamePopup.transform.localScale = Vector3.one;

                P2NamePopup.transform.localScale = Vector3.one;

                // The wheel window is scaled to 0.9 on both handled ratios.
                WheelScript.Instance.g_Window.transform.localScale = new Vector2(0.9f, 0.9f);

                InHouseAdPanel_Ad.transform.localScale = new Vector2(0.5f, 0.5f);
            }

            // Same popup layout as the 37:18 case, except that the free-chips panels are not
            // moved.
            if (AspectRatio.GetAspectRatio() == new Vector2(2f, 1f))        // Longer Screen Size
            {
                UpdatePopup.transform.localScale = new Vector2(0.5f, 0.5f);

                UpdatePopup.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 30f);

                P1NamePopup.transform.localScale = Vector3.one;

                P2NamePopup.transform.localScale = Vector3.one;

                WheelScript.Instance.g_Window.transform.localScale = new Vector2(0.9f, 0.9f);

                InHouseAdPanel_Ad.transform.localScale = new Vector2(0.5f, 0.5f);
            }

            // IntroCount is still 0 only before the first untampered Start, because it is
            // incremented later in this method. Only the Player 1 name gets a default here.
            if (PlayerPrefs.GetInt("IntroCount") == 0)                  // If intro count is 0
            {
                PlayerPrefs.SetString("Player1Name", "Player 1");      // Set Player1 Name as Player1
            }

            // Called before the tamper check, so it runs even when TemperedPanel ends up shown.
            LambdaScript.Instance.getUser();

            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Aspect ratio  :  " + AspectRatio.GetAspectRatio());
            }

            // These flags are reset before the tamper check, so they are cleared on both paths.
            b_Play = false;

            b_PlayAsPanel = false;

            b_EnterNamePanel = false;

            // If isTemepered returns true, only TemperedPanel is shown. All the setup below is
            // skipped, including the IntroCount increment, so the update and ad checks never run.
            if (!isTemepered())                 // Detect Tempered Game
            {
                // Check Orientation on Toss Panel

                if (PlayerPrefs.GetInt("Orientation") == 0)
                {
                    // Exactly one orientation tick is visible for the values 0 and 1.
                    tick_EnterNamePanel_Orientation1.gameObject.SetActive(true);

                    tick_EnterNamePanel_Orientation2.gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Orientation") == 1)
                {
                    tick_EnterNamePanel_Orientation1.gameObject.SetActive(false);

                    tick_EnterNamePanel_Orientation2.gameObject.SetActive(true);
                }
                // P1NameBox  .... Toss Panel

                if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                {
                    // Three cases for balance minus stake. A positive result uses "#,#", for
                    // example 1,500 coins and TableAMT 100 shows "1,400". Zero needs plain
                    // ToString, because "#,#" formats zero as an empty string. A negative result,
                    // for example 50 coins against 100, shows the full balance "50".
                    txt_LocalModeInfo_P1Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                }
                else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                {
                    txt_LocalModeInfo_P1Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                }
                else
                {
                    txt_LocalModeInfo_P1Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                }

                // P2NameBox  .... Toss Panel

                if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                {
                    // Same three-case formatting as player 1, applied to Player2Coins.
                    txt_LocalModeInfo_P2Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                }
                else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                {
                    txt_LocalModeInfo_P2Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                }
                else
                {
                    txt_LocalModeInfo_P2Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                }

                // These local-mode names are not truncated, unlike the name-box labels further
                // down.
                txt_LocalModeInfo_P1Name.text = PlayerPrefs.GetString("Player1Name");

                txt_LocalModeInfo_P2Name.text = PlayerPrefs.GetString("Player2Name");

                // Player Tick

                if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                {
                    // The Play As block follows SelectedPlayer: 0 shows player 1's name and
                    // stake-adjusted coins, 1 shows player 2's. Any other value leaves the ticks
                    // and Play As labels untouched.
                    PlayerSelectionPopup_Tick1.gameObject.SetActive(true);

                    PlayerSelectionPopup_Tick2.gameObject.SetActive(false);

                    // The Play As coins use the same three-case stake formatting as the local-mode
                    // labels above.
                    txt_PlayAs_PlayerName.text = PlayerPrefs.GetString("Player1Name");

                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                    {
                        txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                    }
                    else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                    {
                        txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                    }
                    else
                    {
                        txt_PlayAs_Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                    }
                }
                else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                {
                    PlayerSelectionPopup_Tick2.gameObject.SetActive(true);

                    PlayerSelectionPopup_Tick1.gameObject.SetActive(false);

                    txt_PlayAs_PlayerName.text = PlayerPrefs.GetString("Player2Name");

                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                    {
                        txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                    }
                    else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                    {
                        txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                    }
                    else
                    {
                        txt_PlayAs_Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                    }
                }

                if (PlayerPrefs.GetInt("PlayWithCoins") == 1)               // Play With Coins
                {
                    PlayWithObj_Tick.gameObject.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("PlayWithCoins") == 0)          // Play WithOut Coins
                {
                    // When coins are not staked, TableAMT is stored as 0, so every
                    // balance-minus-stake label shows the full balance.
                    PlayerPrefs.SetInt("TableAMT", 0);                      // Table Amount
                    PlayWithObj_Tick.gameObject.SetActive(false);               
                }

                ThirdParty.Instance.AuthenticatePlayer();

                Analytics_Manager._instance.logScreen("IntroScene"); //Log IntroScene

                // Paints the board, striker and theme arrow colours for the stored selections.
                OffImage();             // Check Selected Board, Striker and Theme
                // A Music value of 1 plays the intro sound and 0 stops it; any other stored value
                // leaves the sound as it is.
                if (PlayerPrefs.GetInt("Music") == 1)           // Check music enable disable state based on preferences
                {
                    Sound_handler.Instance.Play_IntroSound();
                }
                else if (PlayerPrefs.GetInt("Music") == 0)
                {
                    Sound_handler.Instance.Stop_IntroSound();
                }

                // A Sound value of 1 unmutes all sound and 0 mutes it; other values do nothing.
                if (PlayerPrefs.GetInt("Sound") == 1)           // Check sound enable disable state based on preferences
                {
                    Sound_handler.Instance.unmute_all();
                }
                else if (PlayerPrefs.GetInt("Sound") == 0)
                {
                    Sound_handler.Instance.mute_all();
                }

                // Both mode flags start false, so Update's vs-computer and local-mode coin checks
                // stay idle until a mode is picked.
                GameManager.Instance.b_VsComputer = false;

                GameManager.Instance.b_LocalMode = false;

                Sound_handler.Instance.SoundSpriteChange();

                b_BoardSelectionPanel = false;

                b_StrikerSelectionPanel = false;

                b_ThemeSelectionPanel = false;

                b_RulesPanel = false;

                b_SettingPanel = false;

                // Counts Start runs that passed the tamper check; the update check below reads the
                // new value.
                PlayerPrefs.SetInt("IntroCount", PlayerPrefs.GetInt("IntroCount") + 1);     // Gets incremented with each run of intro script

                // The update panel opens on every fourth counted run, for example IntroCount 4, 8
                // or 12. It takes precedence over the house ad, so the two never open in the same
                // Start.
                if (ThirdParty.Instance.is_updateAvailable && ((PlayerPrefs.GetInt("IntroCount") % 4) == 0))         //  Update Check
                {
                    ButtonHandler.Instance.OpenUpdatePanel();
                }
                else if (PlayerPrefs.GetInt("HouseAdStatus") == 1 && PlayerPrefs.GetInt("PLAYCOUNT") >= PlayerPrefs.GetInt("HouseAdMinCount") &&
                 PlayerPrefs.GetInt("INAD") % (PlayerPrefs.GetInt("HouseAdFrequency")) == 0)                        // House Ad Check
                {
                    // The house ad needs HouseAdStatus 1, PLAYCOUNT at least HouseAdMinCount, and
                    // INAD divisible by HouseAdFrequency. HouseAdFrequency must be non-zero,
                    // because integer modulo by 0 throws DivideByZeroException once the first two
                    // conditions hold.
                    ThirdParty.Instance.OpenInHouseAd();
                }
                // Names longer than 14 characters keep their first 14 and get "..." added, so a
                // 20-character name shows as 17 characters.
                if (PlayerPrefs.GetString("Player1Name").Length > 14)                           // Player1Name Length-> If more than 14 change it
                {
                    txt_P1NameBox_Name.text = PlayerPrefs.GetString("Player1Name").Substring(0, 14) + "...";
                }
                else
                {
                    txt_P1NameBox_Name.text = PlayerPrefs.GetString("Player1Name");
                }

                // "#,#" would render 0 as empty, so a zero or negative balance uses plain
                // ToString, giving "0" or a leading minus sign.
                if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)            // Player1Coins with comma
                {
                    txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
                }
                else
                {
                    txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                }

                if (PlayerPrefs.GetString("Player2Name").Length > 14)       // Player2Name Length-> If more than 14 change it
                {
                    txt_P2NameBox_Name.text = PlayerPrefs.GetString("Player2Name").Substring(0, 14) + "...";
                }
                else
                {
                    txt_P2NameBox_Name.text = PlayerPrefs.GetString("Player2Name");
                }

                if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)            // Player2Coins with comma
                {
                    txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
                }
                else
                {
                    txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                }

                // Fills both stats panels and repaints the coin name boxes.
                FetchStats();                           // Fetch stats of player1 and player2
            }
            else
            {
                TemperedPanel.SetActive(true);          // Tempered Panel
            }
        }
    }

    //
    //      Update Function
    //

    void Update()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")             // Check if active scene is intro scene or not
        {
            if (AdLoaderPanel.activeSelf)           // AdLoader Panel is active,
            {
                // Decreasing the z angle spins the circle clockwise. The step is per frame, so the
                // speed follows the frame rate.
                AdLoader_Loading_Circle.transform.eulerAngles = new Vector3(0f, 0f, AdLoader_Loading_Circle.transform.eulerAngles.z - 1f);           // rotate
            }

            if (StillLoadingAdPanel.activeSelf)     // StillLoading Panel is active,
            {
                StillLoadingAd_Loading_Circle.transform.eulerAngles = new Vector3(0f, 0f, StillLoadingAd_Loading_Circle.transform.eulerAngles.z - 2f);     // rotate
            }

            // GetIt Panel Update Animation

            if (WheelScript.Instance.GetPanel.activeSelf && GetItPanelScript.Instance.btn_WatchAgain.GetComponent<Button>().interactable)
            {
                // The text pulses between 0.9 and 1.0, stepping 0.006 per frame. From 0.9 it
                // reaches 1.002 after 17 frames and turns round; it turns round again at or below
                // 0.9. When the panel or button condition fails, it stops at whatever scale it has
                // reached.
                if (GetPanelScaler == 0)
                {
                    GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale = new Vector2(GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale.x + 0.006f, GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale.y + 0.006f);

                    if (GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale.x >= 1f)
                    {
                        GetPanelScaler = 1;
                    }
                }
                else if (GetPanelScaler == 1)
                {
                    GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale = new Vector2(GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale.x - 0.006f, GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale.y - 0.006f);


                    if (GetItPanelScript.Instance.txt_NextFreeCoins.transform.localScale.x <= 0.9f)
                    {
                        GetPanelScaler = 0;
                    }
                }
            }

            // The mode flags are cleared only when both the game selection and enter-name panels
            // are scaled to exactly zero on x and y and b_GameSelectionPanel is false. Returning
            // to the bare intro screen therefore drops the chosen mode and type.
            if (GameSelectionPanel.transform.localScale.x == 0f)        // Notifies that Game Selection is in the process of closing
            {
                if (GameSelectionPanel.transform.localScale.y == 0f && !b_GameSelectionPanel)       // Intro Screen is going to appear after closing GameSelection
                {
                    if (EnterNamePanel.transform.localScale.x == 0f)
                    {
                        if (EnterNamePanel.transform.localScale.y == 0f)
                        {
                            GameManager.Instance.b_VsComputer = false;          // Computer mode false
                            GameManager.Instance.b_LocalMode = false;           // Local mode false
                            GameManager.Instance.b_BlackandWhite = false;       // BlackandWhite mode false
                            GameManager.Instance.b_Freestyle = false;           // Freestyle mode false
                        }
                    }
                }
            }

            
            // Recomputes the whole coin-stake UI every frame; nothing here is cached between
            // frames.
            if (PlayerPrefs.GetInt("PlayWithCoins") == 1)           // If Player want to play with coins
            {
                if (GameManager.Instance.b_VsComputer && !b_Play)       // Against Computer and GameStarted False
                {

                    // 100 coins is the minimum to start a vs-computer match. A selected player
                    // below it gets both mode buttons disabled, the stake controls hidden, and a
                    // message suggesting the other player.
                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) < 100 )         // Player1 is selected, if its Coins are less than 100, match is not possible
                    {
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = false;
                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = false;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(false);
                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(false);
                        GameSelectionPanel_Box.SetActive(false);
                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(false);

                        //Not Enough
                        txt_GameSelectionPanel_Msg.gameObject.SetActive(true);
                        txt_GameSelectionPanel_Msg.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name") + " do not have sufficient coins, get more coins otherwise switch player to " + PlayerPrefs.GetString("Player2Name") + ".";

                    }
                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) < 100)  // Player2 is selected, if its Coins are less than 100, match is not possible
                    {
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = false;
                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = false;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(false);
                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(false);
                        GameSelectionPanel_Box.SetActive(false);
                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(false);

                        //Not Enough
                        txt_GameSelectionPanel_Msg.gameObject.SetActive(true);
                        txt_GameSelectionPanel_Msg.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name") + " do not have sufficient coins, get more coins otherwise switch player to " + PlayerPrefs.GetString("Player1Name") + ".";
                    }
                    else                                                        // Sufficient Coins are there to play
                    {
                        // The selected player has at least 100 coins, so the stake controls return
                        // and the plus/minus limits are evaluated.
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = true;

                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = true;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(true);

                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(true);

                        GameSelectionPanel_Box.SetActive(true);

                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(true);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(true);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(true);
                        //Not Enough
                        txt_GameSelectionPanel_Msg.gameObject.SetActive(false);


                        // A TableAMT of exactly 100 disables Min; any other value, including one
                        // clamped below 100 further down, leaves it enabled.
                        if (PlayerPrefs.GetInt("TableAMT") == 100)
                        {
                            btn_GameSelectionPanel_Min.GetComponent<Button>().interactable = false;           // Multiplier cannot be less than 1
                        }
                        else
                        {
                            btn_GameSelectionPanel_Min.GetComponent<Button>().interactable = true;            // Multiplier can be greater than 1
                        }
                        // Plus is disabled when the selected balance is at or below the stake, for
                        // example 500 coins with TableAMT 500.
                        if (PlayerPrefs.GetInt("SelectedPlayer") == 0 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) <= PlayerPrefs.GetInt("TableAMT"))       // Player1 is selected
                        {
                            btn_GameSelectionPanel_Plus.GetComponent<Button>().interactable = false;          // Multiplier cannot be more than coins, if coins less than multiplier
                        }
                        else if (PlayerPrefs.GetInt("SelectedPlayer") == 1 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) <= PlayerPrefs.GetInt("TableAMT"))  // Player2 is selected
                        {
                            btn_GameSelectionPanel_Plus.GetComponent<Button>().interactable = false;          // Multiplier cannot be more than coins, if coins less than multiplier
                        }
                        else
                        {
                            btn_GameSelectionPanel_Plus.GetComponent<Button>().interactable = true;           // Multiplier can be raised, if coins more than multiplier
                        }
                    }

                    // ComputerPlayerName is rewritten every frame from the selected player's name,
                    // so it tracks any switch of SelectedPlayer at once.
                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)                                              // Player1 is selected
                    {
                        PlayerPrefs.SetString("ComputerPlayerName", PlayerPrefs.GetString("Player1Name"));      // name gets stored

                        txt_PlayAs_PlayerName.text = PlayerPrefs.GetString("ComputerPlayerName");               // name displayed

                        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
                        {
                            txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
                        }
                        else
                        {
                            txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                        }
                        // Same three-case stake formatting as in Start, repainted every frame.
                        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                        {
                            txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                        }
                        else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                        {
                            txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                        }
                        else
                        {
                            txt_PlayAs_Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                        }
                    }

                    if (PlayerPrefs.GetInt("SelectedPlayer") == 1)                                              // Player2 is selected
                    {
                        PlayerPrefs.SetString("ComputerPlayerName", PlayerPrefs.GetString("Player2Name"));      // name gets stored

                        txt_PlayAs_PlayerName.text = PlayerPrefs.GetString("ComputerPlayerName");               // name displayed

                        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
                        {
                            txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
                        }
                        else
                        {
                            txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                        }

                        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                        {
                            txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                        }
                        else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                        {
                            txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                        }
                        else
                        {
                            txt_PlayAs_Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                        }
                    }

                    // Clamps the stake down to the selected balance, for example 350 coins against
                    // TableAMT 500 stores 350 and shows "350" and "700". The int cast drops any
                    // fractional coins, and a balance under 100 is clamped too, for example 40
                    // gives 40.
                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) < PlayerPrefs.GetInt("TableAMT"))   // Player 1 is selected and its Coins are less than the multiplier
                    {
                        PlayerPrefs.SetInt("TableAMT", (int)GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")));            // Set tableamt to multiplier based on coins available

                        txt_GameSelectionPanel_BoxAMT.text = PlayerPrefs.GetInt("TableAMT").ToString("#,#");                    // TableAMT with comma

                        // Winnings are shown as twice the stake.
                        txt_GameSelectionPanel_WinAMT2.text = (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#");             // Winning Amount with comma
                    }

                    // Same clamp for player 2 when player 2 is selected.
                    if (PlayerPrefs.GetInt("SelectedPlayer") == 1 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) < PlayerPrefs.GetInt("TableAMT"))   // Player 2  is selected and its Coins are less than the multiplier
                    {
                        PlayerPrefs.SetInt("TableAMT", (int)GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")));            // Set tableamt to multiplier based on coins available

                        txt_GameSelectionPanel_BoxAMT.text = PlayerPrefs.GetInt("TableAMT").ToString("#,#");                    // TableAMT with comma

                        txt_GameSelectionPanel_WinAMT2.text = (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#");             // Winning Amount with comma
                    }
                }
                else if (GameManager.Instance.b_LocalMode && !b_Play)                     // Local Mode and GameStarted False
                {
                    // Local mode needs both players at 100 coins or more. The three failure
                    // branches differ only in the message text, which names whichever player or
                    // players fall short.
                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) < 100 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) < 100)       //  Player1 and Player2 Coins less than 100, means match is not possible
                    {
                        if (GameManager.Instance.b_Debug)
                        {
                            // Debug markers that identify which failure branch ran.
                            Debug.Log("1111111");
                        }
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = false;

                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = false;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(false);

                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(false);

                        GameSelectionPanel_Box.SetActive(false);

                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(false);

                        // Every local-mode branch sets this scale to one, so the local info panel
                        // shows whether or not the coins suffice.
                        GameSelectionPanel_LocalModeInfo.transform.localScale = Vector3.one;

                        //Not Enough
                        txt_GameSelectionPanel_Msg.gameObject.SetActive(true);
                        txt_GameSelectionPanel_Msg.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name") + " & " + PlayerPrefs.GetString("Player2Name") + " do not have sufficient coins, get more coins.";

                    }
                    else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) < 100)      // Player1 Coin is less than 100
                    {
                        if (GameManager.Instance.b_Debug)
                        {
                            Debug.Log("222222");
                        }
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = false;

                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = false;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(false);

                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(false);

                        GameSelectionPanel_Box.SetActive(false);

                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(false);

                        GameSelectionPanel_LocalModeInfo.transform.localScale = Vector3.one;

                        //Not Enough
                        txt_GameSelectionPanel_Msg.gameObject.SetActive(true);
                        txt_GameSelectionPanel_Msg.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player1Name") + " do not have sufficient coins, get more coins.";

                    }
                    else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) < 100)  // Player2 Coin is less than 100
                    { 
                        if (GameManager.Instance.b_Debug)
                        {
                            Debug.Log("333333");
                        }
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = false;

                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = false;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(false);

                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(false);

                        GameSelectionPanel_Box.SetActive(false);

                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(false);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(false);

                        GameSelectionPanel_LocalModeInfo.transform.localScale = Vector3.one;

                        //Not Enough
                        txt_GameSelectionPanel_Msg.gameObject.SetActive(true);
                        txt_GameSelectionPanel_Msg.transform.GetComponent<Text>().text = PlayerPrefs.GetString("Player2Name") + " do not have sufficient coins, get more coins.";

                    }
                    else                                                                     // Both Player Coins are at least 100
                    {
                        Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = true;

                        Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = true;

                        txt_GameSelectionPanel_TableAMT.gameObject.SetActive(true);

                        txt_GameSelectionPanel_WinAMT.gameObject.SetActive(true);

                        GameSelectionPanel_Box.SetActive(true);

                        txt_GameSelectionPanel_WinAMT2.gameObject.SetActive(true);

                        btn_GameSelectionPanel_Min.gameObject.SetActive(true);

                        btn_GameSelectionPanel_Plus.gameObject.SetActive(true);

                        GameSelectionPanel_LocalModeInfo.transform.localScale = Vector3.one;

                        txt_GameSelectionPanel_Msg.gameObject.SetActive(false);

                        // The same minimum-stake rule as vs-computer: Min is disabled only at
                        // exactly 100.
                        if (PlayerPrefs.GetInt("TableAMT") == 100)
                        {

                            btn_GameSelectionPanel_Min.GetComponent<Button>().interactable = false;            // Table Amount mult can not be less than 1 mult

                        }
                        else
                        {
                            btn_GameSelectionPanel_Min.GetComponent<Button>().interactable = true;             // Table Amount mult can be greater than 1 mult
                        }


                        // Both players stake the same amount, so Plus is disabled when either
                        // balance is at or below TableAMT. For example, balances of 800 and 300
                        // with TableAMT 300 disable it.
                        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) <= PlayerPrefs.GetInt("TableAMT") || GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) <= PlayerPrefs.GetInt("TableAMT"))    // Either player1 ,2 coins less than tablemult
                        {

                            btn_GameSelectionPanel_Plus.GetComponent<Button>().interactable = false;            // Table Amount mult can not be raised

                        }
                        else
                        {
                            btn_GameSelectionPanel_Plus.GetComponent<Button>().interactable = true;             // Table Amount mult can be raised
                        }
                    }

                    // Local mode repaints both names and both kinds of coin label every frame.
                    // Unlike vs-computer, it never clamps TableAMT down to a balance.
                    txt_LocalModeInfo_P1Name.text = PlayerPrefs.GetString("Player1Name");

                    txt_LocalModeInfo_P2Name.text = PlayerPrefs.GetString("Player2Name");

                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
                    {
                        txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
                    }
                    else
                    {
                        txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                    }

                    // Stake-adjusted balance for the local info panel, using the three-case
                    // formatting.
                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                    {
                        txt_LocalModeInfo_P1Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                    }
                    else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                    {
                        txt_LocalModeInfo_P1Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                    }
                    else
                    {
                        txt_LocalModeInfo_P1Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
                    }

                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
                    {
                        txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
                    }
                    else
                    {
                        txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                    }

                    if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
                    {
                        txt_LocalModeInfo_P2Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
                    }
                    else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
                    {
                        txt_LocalModeInfo_P2Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
                    }
                    else
                    {
                        txt_LocalModeInfo_P2Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
                    }

                }

                // TableAMT becomes 0 in no-coins mode, so when coins are switched back on and the
                // selected player has at least 100, the stake is restored to 100. This check runs
                // whatever the mode and whatever b_Play is.
                if (PlayerPrefs.GetInt("TableAMT") == 0 && PlayerPrefs.GetInt("SelectedPlayer") == 0 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) >= 100)             // Tableamt is 0, Player1 Is Selected and Player 1 coins are at least 100 then set table amount to 100
                {

                    PlayerPrefs.SetInt("TableAMT", 100);

                    txt_GameSelectionPanel_BoxAMT.text = PlayerPrefs.GetInt("TableAMT").ToString("#,#");

                    txt_GameSelectionPanel_WinAMT2.text = (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#");
                }

                // Same restore for player 2 when player 2 is selected.
                if (PlayerPrefs.GetInt("TableAMT") == 0 && PlayerPrefs.GetInt("SelectedPlayer") == 1 && GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) >= 100)             // Tableamt is 0, Player2 Is Selected and Player 2 coins are at least 100 then set table amount to 100
                {
                    PlayerPrefs.SetInt("TableAMT", 100);

                    txt_GameSelectionPanel_BoxAMT.text = PlayerPrefs.GetInt("TableAMT").ToString("#,#");

                    txt_GameSelectionPanel_WinAMT2.text = (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#");
                }
            }
            else if (PlayerPrefs.GetInt("PlayWithCoins") == 0)          // If Player want to play without coins
            {
                // Without coins, TableAMT is forced to 0 every frame and both mode buttons are
                // enabled whatever the balances are. Values of PlayWithCoins other than 0 and 1
                // leave the UI as it is.
                PlayerPrefs.SetInt("TableAMT", 0);                      // Table Amount Update

                Btn_GameSelectionPanel_Freestyle.transform.GetComponent<Button>().interactable = true;

                Btn_GameSelectionPanel_BlackAndWhite.transform.GetComponent<Button>().interactable = true;

                txt_GameSelectionPanel_Msg.gameObject.SetActive(false);
            }

            // The same 14-character truncation as Start, reapplied every frame so renamed players
            // show up at once.
            if (PlayerPrefs.GetString("Player1Name").Length > 14)           // Player1Name Length if more than 14 change it
            {
                txt_P1NameBox_Name.text = PlayerPrefs.GetString("Player1Name").Substring(0, 14) + "...";
            }
            else
            {
                txt_P1NameBox_Name.text = PlayerPrefs.GetString("Player1Name");
            }

            if (PlayerPrefs.GetString("Player2Name").Length > 14)           // Player2Name Length if more than 14 change it
            {
                txt_P2NameBox_Name.text = PlayerPrefs.GetString("Player2Name").Substring(0, 14) + "...";
            }
            else
            {
                txt_P2NameBox_Name.text = PlayerPrefs.GetString("Player2Name");
            }
        }
    }

    #endregion Monobehaviour Functions

    #region   Functions

    //
    //      FetchLambda            Fetch Player1 and Player2 Name
    //

    public void FetchLambda()
    {
        // P1Selected_Pic serves both as a child index into the container and as an index into
        // GameManager.Instance.PlayerImg, so it must be valid for both. Only the chosen entry's
        // first child is activated; markers on other entries are not turned off here.
        P1NamePanel_Container.transform.GetChild(PlayerPrefs.GetInt("P1Selected_Pic")).transform.GetChild(0).gameObject.SetActive(true);

        P1Photo.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P1Selected_Pic")];

        img_P1NameBox_Player.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P1Selected_Pic")];

        // Same picture lookup for player 2, using P2Selected_Pic.
        P2NamePanel_Container.transform.GetChild(PlayerPrefs.GetInt("P2Selected_Pic")).transform.GetChild(0).gameObject.SetActive(true);

        P2Photo.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P2Selected_Pic")];

        img_P2NameBox_Player.transform.GetComponent<Image>().sprite = GameManager.Instance.PlayerImg[PlayerPrefs.GetInt("P2Selected_Pic")];

        // Repaints the name boxes with the 14-character truncation, then the stake-adjusted
        // balances and the Play As labels, mirroring Start.
        if (PlayerPrefs.GetString("Player1Name").Length > 14)
        {
            txt_P1NameBox_Name.text = PlayerPrefs.GetString("Player1Name").Substring(0, 14) + "...";
        }
        else
        {
            txt_P1NameBox_Name.text = PlayerPrefs.GetString("Player1Name");
        }

        if (GameManager.Instance.b_Debug)
        {
            // The second log line prints the name's length, which decides the truncation below.
            Debug.Log("Player2Name  :  " + PlayerPrefs.GetString("Player2Name"));
            Debug.Log("Player2Name  :  " + PlayerPrefs.GetString("Player2Name").Length);
        }
        if (PlayerPrefs.GetString("Player2Name").Length > 14)
        {
            txt_P2NameBox_Name.text = PlayerPrefs.GetString("Player2Name").Substring(0, 14) + "...";
        }
        else
        {
            txt_P2NameBox_Name.text = PlayerPrefs.GetString("Player2Name");
        }

        // Same three-case stake formatting as in Start: a positive difference with separators,
        // zero as "0", and the full balance when the stake exceeds it.
        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
        {
            txt_LocalModeInfo_P1Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
        }
        else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
        {
            txt_LocalModeInfo_P1Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
        }
        else
        {
            txt_LocalModeInfo_P1Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
        }

        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
        {
            txt_LocalModeInfo_P2Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
        }
        else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
        {
            txt_LocalModeInfo_P2Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
        }
        else
        {
            txt_LocalModeInfo_P2Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
        }


        txt_LocalModeInfo_P1Name.text = PlayerPrefs.GetString("Player1Name");

        txt_LocalModeInfo_P2Name.text = PlayerPrefs.GetString("Player2Name");

        // SelectedPlayer 0 or 1 picks the tick and the Play As source; any other value changes
        // neither.
        if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
        {
            PlayerSelectionPopup_Tick1.gameObject.SetActive(true);

            PlayerSelectionPopup_Tick2.gameObject.SetActive(false);

            txt_PlayAs_PlayerName.text = PlayerPrefs.GetString("Player1Name");

            if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
            {
                txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
            }
            else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
            {
                txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
            }
            else
            {
                txt_PlayAs_Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
            }
        }
        else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
        {
            PlayerSelectionPopup_Tick2.gameObject.SetActive(true);

            PlayerSelectionPopup_Tick1.gameObject.SetActive(false);

            txt_PlayAs_PlayerName.text = PlayerPrefs.GetString("Player2Name");

            if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") > 0)
            {
                txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString("#,#");
            }
            else if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT") == 0)
            {
                txt_PlayAs_Coins.text = (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) - PlayerPrefs.GetInt("TableAMT")).ToString();
            }
            else
            {
                txt_PlayAs_Coins.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
            }
        }

        // Syncs the coins tick and, when coins are off, stores TableAMT 0. This runs after the
        // coin labels above were already painted using the old TableAMT.
        if (PlayerPrefs.GetInt("PlayWithCoins") == 1)               // Play WIth Coins
        {
            PlayWithObj_Tick.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("PlayWithCoins") == 0)          // Play With WithOut Coins
        {
            PlayerPrefs.SetInt("TableAMT", 0);
            PlayWithObj_Tick.gameObject.SetActive(false);
        }

        // Ends by refreshing the stats panels and the name-box coin labels.
        FetchStats();
    }

    //
    //      FetchStats               Fetch Stats
    //

    public void FetchStats()
    {
        // Each panel's local-mode heading names the opposing player.
        txt_P1StatsPanel_LocalMode.text = "v/s " + PlayerPrefs.GetString("Player2Name");

        txt_P1StatsPanel_PlayerName.text = PlayerPrefs.GetString("Player1Name") + "'s Score";

        // VsCom Stats

        txt_VsCom_P1StatsPanel_Free_Win.text = PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT").ToString();

        // Counters are read with PlayerPrefs.GetInt, so a key never written shows "0".
        txt_VsCom_P1StatsPanel_Free_Lose.text = PlayerPrefs.GetInt("COMP_P1FREESTYLE_LOSE_COUNT").ToString();

        txt_VsCom_P1StatsPanel_Free_Tie.text = PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT").ToString();

        // The Multi labels are fed from the B&W counters.
        txt_VsCom_P1StatsPanel_Multi_Win.text = PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT").ToString();

        txt_VsCom_P1StatsPanel_Multi_Lose.text = PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT").ToString();

        // Local Stats

        txt_Local_P1StatsPanel_Free_Win.text = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT").ToString();

        txt_Local_P1StatsPanel_Free_Lose.text = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT").ToString();

        txt_Local_P1StatsPanel_Free_Tie.text = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT").ToString();

        txt_Local_P1StatsPanel_Multi_Win.text = PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT").ToString();

        txt_Local_P1StatsPanel_Multi_Lose.text = PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT").ToString();

        // Player 2's panel uses the P2 keys with the same structure, and its heading names player
        // 1.
        txt_P2StatsPanel_LocalMode.text = "v/s " + PlayerPrefs.GetString("Player1Name");

        txt_P2StatsPanel_PlayerName.text = PlayerPrefs.GetString("Player2Name") + "'s Score";

        // VsCom Stats

        txt_VsCom_P2StatsPanel_Free_Win.text = PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT").ToString();

        txt_VsCom_P2StatsPanel_Free_Lose.text = PlayerPrefs.GetInt("COMP_P2FREESTYLE_LOSE_COUNT").ToString();

        txt_VsCom_P2StatsPanel_Free_Tie.text = PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT").ToString();

        txt_VsCom_P2StatsPanel_Multi_Win.text = PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT").ToString();

        txt_VsCom_P2StatsPanel_Multi_Lose.text = PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT").ToString();

        // Local Stats

        txt_Local_P2StatsPanel_Free_Win.text = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT").ToString();

        txt_Local_P2StatsPanel_Free_Lose.text = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT").ToString();

        txt_Local_P2StatsPanel_Free_Tie.text = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT").ToString();

        txt_Local_P2StatsPanel_Multi_Win.text = PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT").ToString();

        txt_Local_P2StatsPanel_Multi_Lose.text = PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT").ToString();

        // Repaints the full coin balances with the same zero-safe formatting as Start.
        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) > 0)
        {
            txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString("#,#");
        }
        else
        {
            txt_P1NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")).ToString();
        }

        if (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) > 0)
        {
            txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString("#,#");
        }
        else
        {
            txt_P2NameBox_Coin.text = GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")).ToString();
        }
    }

    //
    //      CallBanner                   Call Banner
    //

    void CallBanner()
    {
        // Shows the banner, then cancels any pending Invoke or InvokeRepeating of this method, so
        // a repeating schedule stops after its first run.
        AdsModule.AdController.Instance.ShowBanner(AdsModule.BannerType.Banner);

        CancelInvoke("CallBanner");
    }

    //
    //      isTemepered                  Detect Temepered Game
    //

    private bool isTemepered()
    {
        // Three checks run in order: the received signature, the received hash, then the app
        // identifier. The first mismatch returns true, and false comes only when all three match
        // fixed literals. ReceivedSign and ReceivedHash must be non-null, because CompareTo is
        // called on them.
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("receivedHash :  " + GameManager.Instance.ReceivedHash);

            Debug.Log("receivedsign :  " + GameManager.Instance.ReceivedSign);

            Debug.Log("Bundle Indentifier :  " + Application.identifier);
        }
        // CompareTo returns 0 only when the strings are equal, so any difference counts as
        // tampering.
        if (GameManager.Instance.ReceivedSign.CompareTo("a8:60:21:18:7f:61:f4:df:2f:77:c1:59:65:e3:a4:71:57:28:60:28") == 0)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Sign OK");
            }
        }
        else
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Sign problem");
            }

            return true;
        }

        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("hashhhhhhhhhh before : " + GameManager.Instance.ReceivedHash);
        }

        // Strips Environment.NewLine sequences and writes the result back into GameManager, so
        // later readers also see the stripped hash. Only that exact newline sequence is removed.
        GameManager.Instance.ReceivedHash = GameManager.Instance.ReceivedHash.Replace(System.Environment.NewLine, string.Empty);

        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("hashhhhhhhhhh : " + GameManager.Instance.ReceivedHash);
        }

        // The comparison uses the stripped hash, so a value that differs only by embedded newlines
        // still matches.
        if (GameManager.Instance.ReceivedHash.CompareTo("qGAhGH9h9N8vd8FZZeOkcVcoYCg=") == 0)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Hash OK");
            }
        }
        else
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("hash problem");
            }

            return true;
        }

        // Application.identifier must match the expected identifier exactly.
        if (Application.identifier.CompareTo("com.git.carromking") == 0)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Bundle OK");
            }
        }
        else
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Bundle problem");
            }

            return true;
        }


        // Reached only when the signature, hash and identifier all matched.
        return false;
    }

    //
    //      OffImage                Checks the arrow images for Board, Striker and Theme
    //

    private void OffImage()
    {
        // Only the end values 0 and 4 are handled. At 0 the right arrow takes DisableColorList[1]
        // and the left takes [0]; at 4 the indices swap. Values from 1 to 3 leave the arrow
        // colours as they are.
        if (PlayerPrefs.GetInt("BoardNo") == 0)
        {
            img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[1];

            img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[0];
        }

        if (PlayerPrefs.GetInt("BoardNo") == 4)
        {
            img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[0];

            img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color =  SwipeBoard.Instance.DisableColorList[1];
        }

        // The striker arrows follow the same 0 and 4 rule, using SwipeStriker's colour list.
        if (PlayerPrefs.GetInt("StrikerNo") == 0)
        {
            img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color =  SwipeStriker.Instance.DisableColorList[1];

            img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color =  SwipeStriker.Instance.DisableColorList[0];
        }

        if (PlayerPrefs.GetInt("StrikerNo") == 4)
        {
            img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color =  SwipeStriker.Instance.DisableColorList[0];

            img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color =  SwipeStriker.Instance.DisableColorList[1];
        }

        // The theme arrows follow the same 0 and 4 rule, using SwipeTheme's colour list.
        if (PlayerPrefs.GetInt("ThemeNo") == 0)
        {
            img_Theme_RightArrow.gameObject.transform.GetComponent<Image>().color =  SwipeTheme.Instance.DisableColorList[1];

            img_Theme_LeftArrow.gameObject.transform.GetComponent<Image>().color =  SwipeTheme.Instance.DisableColorList[0];
        }

        if (PlayerPrefs.GetInt("ThemeNo") == 4)
        {
            img_Theme_RightArrow.gameObject.transform.GetComponent<Image>().color =  SwipeTheme.Instance.DisableColorList[0];

            img_Theme_LeftArrow.gameObject.transform.GetComponent<Image>().color = SwipeTheme.Instance.DisableColorList[1];
        }
    }
    #endregion Functions
}
