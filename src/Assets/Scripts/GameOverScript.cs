/*
 * Builds the end-of-match screen once its scene loads. Start runs the whole sequence in order: it
 * normalises the queen flags, applies the sound setting, fills the score table and statistics
 * panels from PlayerPrefs and GameManager flags, counts the game over, decides between the rate-us
 * prompt and the results panel, reports win-count achievements, then sets the result headline,
 * sound and coin payout. Nearly all data arrives through PlayerPrefs keys written earlier in the
 * game, and the panel's children are reached by fixed index. The three OnClick handlers are public
 * so UI buttons can call them.
 */
using UnityEngine;
using UI = UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using AdsModule;

/// <summary>
/// Result screen controller. One instance is expected per scene, and the static _instance is the
/// handle other code reaches through Instance.
/// </summary>
public class GameOverScript : MonoBehaviour
{
    #region PUBLIC_VARIABLES
    /// <summary>
    /// Scene references assigned in the Inspector. GameoverPanel's children are addressed by
    /// position in FillInfo and SetStatistics, so reordering its hierarchy changes which text each
    /// value lands in.
    /// </summary>
    [Header("GameoverPanel")]
    public GameObject particleplay;
    public GameObject GameoverPanel;
    public GameObject RateNowPanel;
    public GameObject Panel;
    public UI.Text txt_GameOver;
    #endregion

    #region PRIVATE_VARIABLES
    /// <summary>
    /// Set in Awake so Instance resolves to the scene's component before any Start runs.
    /// </summary>
    static GameOverScript _instance = null;
    #endregion

    #region UNITY_CALLBACKS
    /// <summary>
    /// Runs the full result sequence. Later steps read state that earlier ones write, so the order
    /// matters: the queen flags are rewritten before FillInfo shows them, and GameOverCount is
    /// incremented before ShowRateUs takes its modulo.
    /// </summary>
    void Start()
    {
        // The celebration particles start hidden. Only the winning branches in Sound() turn them
        // on.
        particleplay.gameObject.SetActive(false);
        // Wide 37:18 and 2:1 screens shrink the panel to 0.7. ShowRateUs or ShowGameoverPanel may
        // later overwrite this scale, for example to 0.62 on 2:1.
        if (AspectRatio.GetAspectRatio() == new Vector2(37f, 18f))
        {
            GameoverPanel.transform.localScale = new Vector2(0.7f, 0.7f);
        }
        else if (AspectRatio.GetAspectRatio() == new Vector2(2f, 1f))
        {
            GameoverPanel.transform.localScale = new Vector2(0.7f, 0.7f);
        }

        #region P1_P2_QUEENPLAY_COINS
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("QueenPlayerNumber   :   " + GameManager.Instance.QueenPlayerNumber);
        }
        // A player's queen flag stays 1 only if it was already 1 and QueenPlayerNumber is 2. Any
        // other combination stores 0, so every later read of P1QueenCoins sees exactly 0 or 1.
        if (PlayerPrefs.GetInt("P1QueenCoins") == 1 && GameManager.Instance.QueenPlayerNumber == 2)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("111111");
            }
            PlayerPrefs.SetInt("P1QueenCoins", 1);
        }
        else
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("222222");
            }
            PlayerPrefs.SetInt("P1QueenCoins", 0);
        }
        // Same rule for player two, also keyed on QueenPlayerNumber being 2.
        if (PlayerPrefs.GetInt("P2QueenCoins") == 1 && GameManager.Instance.QueenPlayerNumber == 2)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("333333");
            }
            PlayerPrefs.SetInt("P2QueenCoins", 1);
        }
        else
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("444444");
            }
            PlayerPrefs.SetInt("P2QueenCoins", 0);
        }
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("P1Coins   :   " + PlayerPrefs.GetInt("P1QueenCoins"));
            Debug.Log("P2Coins   :   " + PlayerPrefs.GetInt("P2QueenCoins"));
        }
        #endregion
        // Sound preference is 1 for on and 0 for off. Any other stored value leaves the current
        // mute state unchanged.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Sound_handler.Instance.unmute_all();
        }
        else if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Sound_handler.Instance.mute_all();
        }
        // FillInfo must run before GameOverSentence is cleared at the end of Start, because it
        // copies that sentence into the panel.
        FillInfo();
        SetStatistics();
        Analytics_Manager._instance.logScreen("GameOverScene");
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first game over stores 1.
        // ShowRateUs reads this new value.
        PlayerPrefs.SetInt("GameOverCount", PlayerPrefs.GetInt("GameOverCount") + 1);
        #region RATEUS
        ShowRateUs();
        #endregion
        // The extra Panel is hidden when IntroChangeNumber is 1 or 3 and shown for any other
        // value, including an unset key, which reads as 0.
        if (PlayerPrefs.GetInt("IntroChangeNumber") == 1 || PlayerPrefs.GetInt("IntroChangeNumber") == 3)
        {
            Panel.SetActive(false);
        }
        else
        {
            Panel.SetActive(true);
        }
        #region AchievementsCheck
        // Each milestone check uses equality on the combined P1 and P2 vs-computer win counters.
        // An achievement is therefore reported only on the game over where the sum is exactly 10,
        // 50, 100, 250 or 500, and a sum that skips past a threshold never reports it.
        if (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") == 10)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_FREESTYLE_10_WINS_ID", "Freestyle: 10 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement Freestyle: 10 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") == 10)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_BW_10_WINS_ID", "B&W: 10 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement B&W: 10 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") == 50)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_FREESTYLE_50_WINS_ID", "Freestyle: 50 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement Freestyle: 50 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") == 50)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_BW_50_WINS_ID", "B&W: 50 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement B&W: 50 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") == 100)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_FREESTYLE_100_WINS_ID", "Freestyle: 100 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement Freestyle: 100 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") == 100)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_BW_100_WINS_ID", "B&W: 100 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement B&W: 100 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") == 250)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_FREESTYLE_250_WINS_ID", "Freestyle: 250 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement Freestyle: 250 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") == 250)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_BW_250_WINS_ID", "B&W: 250 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement B&W: 250 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") == 500)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_FREESTYLE_500_WINS_ID", "Freestyle: 500 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement Freestyle: 500 Wins");
        }
        if (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") == 500)
        {
            ThirdParty.Instance.ReportAchievements("ACHIEVEMENT_BW_500_WINS_ID", "B&W: 500 Wins", 10);
            Analytics_Manager._instance.logScreen("Achievement B&W: 500 Wins");
        }
        #endregion
        // Runs after ShowRateUs, so the scale test inside Sound() sees whatever scale ShowRateUs
        // has already set or started tweening.
        Sound();
        // Clears the sentence so the next match starts without the old result text.
        GameManager.Instance.GameOverSentence = string.Empty;
    }
    /// <summary>
    /// Registers this component as the shared instance.
    /// </summary>
    void Awake()
    {
        _instance = this;
    }
    #endregion

    #region GETTERS_SETTERS
    /// <summary>
    /// Lazy accessor. If nothing has registered yet, it creates a new GameObject carrying a fresh
    /// GameOverScript, whose Inspector fields are then unassigned.
    /// </summary>
    public static GameOverScript Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("GameOverScript").AddComponent<GameOverScript>();
            }
            return _instance;
        }
    }
    #endregion

    #region CUSTOM_FUNCTIONS
    /// <summary>
    /// Fills the score table, which is GameoverPanel child 4. Its children 4 and 5 hold the names,
    /// 6 to 8 hold P1's black, white and queen counts, 9 holds P1's total, 10 to 12 hold P2's
    /// counts, and 13 holds P2's total. It also toggles which header (6 to 8) and statistics block
    /// (9 to 14) is visible for the current mode.
    /// </summary>
    void FillInfo()
    {
        // Local two-player mode shows both player headers (7 and 8) and hides the computer header
        // (6) and the vs-computer statistics blocks (9 and 10).
        if (GameManager.Instance.b_LocalMode)
        {
            GameoverPanel.transform.GetChild(6).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(7).gameObject.SetActive(true);
            GameoverPanel.transform.GetChild(8).gameObject.SetActive(true);
            GameoverPanel.transform.GetChild(9).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(10).gameObject.SetActive(false);

            // Black & White mode shows the local B&W blocks 13 and 14. Player one scores white
            // coins and player two black coins, and each queen adds 3. Example: 4 white plus a
            // queen flag of 1 gives 4 + 3 = 7.
            if (GameManager.Instance.b_BlackandWhite)
            {
                GameoverPanel.transform.GetChild(11).gameObject.SetActive(false);
                GameoverPanel.transform.GetChild(12).gameObject.SetActive(false);
                GameoverPanel.transform.GetChild(13).gameObject.SetActive(true);
                GameoverPanel.transform.GetChild(14).gameObject.SetActive(true);

                GameoverPanel.transform.GetChild(4).transform.GetChild(9).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P1WhiteCoins") + PlayerPrefs.GetInt("P1QueenCoins") * 3).ToString();
                GameoverPanel.transform.GetChild(4).transform.GetChild(13).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P2BlackCoins") + PlayerPrefs.GetInt("P2QueenCoins") * 3).ToString();
                GameoverPanel.transform.GetChild(5).transform.GetChild(0).transform.GetComponent<UI.Text>().text = "Black & White Points";
                // In Black & White mode the label in child 5 is retitled, and its value shows 1,
                // the per-coin point value for B&W.
                GameoverPanel.transform.GetChild(5).transform.GetChild(5).transform.GetComponent<UI.Text>().text = 1.ToString();
            }
            else if (GameManager.Instance.b_Freestyle)
            {
                GameoverPanel.transform.GetChild(11).gameObject.SetActive(true);
                GameoverPanel.transform.GetChild(12).gameObject.SetActive(true);
                GameoverPanel.transform.GetChild(13).gameObject.SetActive(false);
                GameoverPanel.transform.GetChild(14).gameObject.SetActive(false);

                GameoverPanel.transform.GetChild(4).transform.GetChild(9).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P1WhiteCoins") * 2 + PlayerPrefs.GetInt("P1BlackCoins") + PlayerPrefs.GetInt("P1QueenCoins") * 3).ToString();
                GameoverPanel.transform.GetChild(4).transform.GetChild(13).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P2WhiteCoins") * 2 + PlayerPrefs.GetInt("P2BlackCoins") + PlayerPrefs.GetInt("P2QueenCoins") * 3).ToString();
            }
            // LocalTurn chooses the name order. With 0, Player1Name goes in the first slot; with
            // 1, the names are swapped. Any other value leaves both name texts unchanged.
            if (PlayerPrefs.GetInt("LocalTurn") == 0)
            {
                GameoverPanel.transform.GetChild(4).transform.GetChild(4).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("Player1Name");
                GameoverPanel.transform.GetChild(4).transform.GetChild(5).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("Player2Name");
            }
            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
            {
                GameoverPanel.transform.GetChild(4).transform.GetChild(4).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("Player2Name");
                GameoverPanel.transform.GetChild(4).transform.GetChild(5).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("Player1Name");
            }
        }
        else if (GameManager.Instance.b_VsComputer)
        {
            GameoverPanel.transform.GetChild(6).gameObject.SetActive(true);
            GameoverPanel.transform.GetChild(7).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(8).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(11).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(12).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(13).gameObject.SetActive(false);
            GameoverPanel.transform.GetChild(14).gameObject.SetActive(false);

            // Freestyle totals use the same 2/1/3 weighting as local freestyle.
            if (GameManager.Instance.b_Freestyle)
            {
                GameoverPanel.transform.GetChild(9).gameObject.SetActive(true);
                GameoverPanel.transform.GetChild(10).gameObject.SetActive(false);
                GameoverPanel.transform.GetChild(4).transform.GetChild(9).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P1WhiteCoins") * 2 + PlayerPrefs.GetInt("P1BlackCoins") + PlayerPrefs.GetInt("P1QueenCoins") * 3).ToString();
                GameoverPanel.transform.GetChild(4).transform.GetChild(13).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P2WhiteCoins") * 2 + PlayerPrefs.GetInt("P2BlackCoins") + PlayerPrefs.GetInt("P2QueenCoins") * 3).ToString();
            }
            else if (GameManager.Instance.b_BlackandWhite)
            {
                GameoverPanel.transform.GetChild(9).gameObject.SetActive(false);
                GameoverPanel.transform.GetChild(10).gameObject.SetActive(true);
                GameoverPanel.transform.GetChild(5).transform.GetChild(0).transform.GetComponent<UI.Text>().text = "Black & White Points";
                GameoverPanel.transform.GetChild(5).transform.GetChild(5).transform.GetComponent<UI.Text>().text = 1.ToString();
                // The toss decides colours in B&W against the computer. With "Head", P1 scores
                // white and P2 black; with "Tail", P1 scores black and P2 white. Any other toss
                // string leaves both totals untouched.
                if (GameManager.Instance.String_Toss == "Head")
                {
                    GameoverPanel.transform.GetChild(4).transform.GetChild(9).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P1WhiteCoins") + PlayerPrefs.GetInt("P1QueenCoins") * 3).ToString();
                    GameoverPanel.transform.GetChild(4).transform.GetChild(13).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P2BlackCoins") + PlayerPrefs.GetInt("P2QueenCoins") * 3).ToString();
                }
                else if (GameManager.Instance.String_Toss == "Tail")
                {
                    GameoverPanel.transform.GetChild(4).transform.GetChild(9).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P1BlackCoins") + PlayerPrefs.GetInt("P1QueenCoins") * 3).ToString();
                    GameoverPanel.transform.GetChild(4).transform.GetChild(13).transform.GetComponent<UI.Text>().text = (PlayerPrefs.GetInt("P2WhiteCoins") + PlayerPrefs.GetInt("P2QueenCoins") * 3).ToString();
                }
            }
        }
        // Raw per-colour counts are written for every mode, after the mode-specific totals. The
        // queen counts here are the 0 or 1 flags that Start normalised.
        GameoverPanel.transform.GetChild(4).transform.GetChild(6).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("P1BlackCoins").ToString();
        GameoverPanel.transform.GetChild(4).transform.GetChild(7).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("P1WhiteCoins").ToString();
        GameoverPanel.transform.GetChild(4).transform.GetChild(8).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("P1QueenCoins").ToString();
        GameoverPanel.transform.GetChild(4).transform.GetChild(10).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("P2BlackCoins").ToString();
        GameoverPanel.transform.GetChild(4).transform.GetChild(11).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("P2WhiteCoins").ToString();
        GameoverPanel.transform.GetChild(4).transform.GetChild(12).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("P2QueenCoins").ToString();
        // Child 1 receives the result sentence that Start clears afterwards.
        GameoverPanel.transform.GetChild(1).transform.GetComponent<UI.Text>().text = GameManager.Instance.GameOverSentence;
    }
    /// <summary>
    /// Writes the headers and win, lose and tie counters into the statistics blocks that FillInfo
    /// made visible. The computer header is filled even when it is hidden.
    /// </summary>
    void SetStatistics()
    {
        GameoverPanel.transform.GetChild(6).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("ComputerPlayerName") + " Statistics";
        GameoverPanel.transform.GetChild(7).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("Player1Name") + " Statistics";
        GameoverPanel.transform.GetChild(8).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetString("Player2Name") + " Statistics";
        if (GameManager.Instance.b_VsComputer)
        {
            if (GameManager.Instance.b_Freestyle)
            {
                // SelectedPlayer chooses whose freestyle counters fill block 9: 0 reads the P1
                // keys and 1 reads the P2 keys. Other values leave block 9's texts as they were.
                if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                {
                    GameoverPanel.transform.GetChild(9).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT").ToString();
                    GameoverPanel.transform.GetChild(9).transform.GetChild(4).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P1FREESTYLE_LOSE_COUNT").ToString();
                    GameoverPanel.transform.GetChild(9).transform.GetChild(5).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT").ToString();
                }
                else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                {
                    GameoverPanel.transform.GetChild(9).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT").ToString();
                    GameoverPanel.transform.GetChild(9).transform.GetChild(4).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P2FREESTYLE_LOSE_COUNT").ToString();
                    GameoverPanel.transform.GetChild(9).transform.GetChild(5).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT").ToString();
                }
                // The leaderboard score is the combined P1 and P2 freestyle win count, whichever
                // side was selected.
                ThirdParty.Instance.ReportScoreFunc(PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT"), "LEADERBOARD_FREESTYLE_ID");
            }
            else if (GameManager.Instance.b_BlackandWhite)
            {
                // The B&W block has only win and lose texts, at children 2 and 3, with no tie
                // counter.
                if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                {
                    GameoverPanel.transform.GetChild(10).transform.GetChild(2).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT").ToString();
                    GameoverPanel.transform.GetChild(10).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT").ToString();
                }
                else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                {
                    GameoverPanel.transform.GetChild(10).transform.GetChild(2).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT").ToString();
                    GameoverPanel.transform.GetChild(10).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT").ToString();
                }
                // Reports the combined B&W win count to its leaderboard.
                ThirdParty.Instance.ReportScoreFunc(PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT"), "LEADERBOARD_BW_ID");
            }
        }
        else if (GameManager.Instance.b_LocalMode)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("b_LocalMode");
            }
            // In local mode both players' blocks are filled at once: 11 and 12 for freestyle, 13
            // and 14 for B&W.
            if (GameManager.Instance.b_Freestyle)
            {
                GameoverPanel.transform.GetChild(11).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT").ToString();
                GameoverPanel.transform.GetChild(11).transform.GetChild(4).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT").ToString();
                GameoverPanel.transform.GetChild(11).transform.GetChild(5).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT").ToString();

                GameoverPanel.transform.GetChild(12).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT").ToString();
                GameoverPanel.transform.GetChild(12).transform.GetChild(4).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT").ToString();
                GameoverPanel.transform.GetChild(12).transform.GetChild(5).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT").ToString();
            }
            if (GameManager.Instance.b_BlackandWhite)
            {
                GameoverPanel.transform.GetChild(13).transform.GetChild(2).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT").ToString();
                GameoverPanel.transform.GetChild(13).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT").ToString();

                GameoverPanel.transform.GetChild(14).transform.GetChild(2).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT").ToString();
                GameoverPanel.transform.GetChild(14).transform.GetChild(3).transform.GetComponent<UI.Text>().text = PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT").ToString();
            }
        }
    }
    /// <summary>
    /// Sets the headline text, plays the result sound and, when coins are at stake, credits the
    /// stored balance. GameOverName is tested with Contains. A name containing ComputerPlayerName
    /// followed by " Wins" takes the winning branch, a name containing "Tie" takes the tie branch,
    /// and anything else is a loss.
    /// </summary>
    void Sound()
    {
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("AAla  00000000000  :  " + PlayerPrefs.GetString("GameOverName"));
        }
        // PlayWithCoins 1 means a table amount (TableAMT) was staked.
        if (PlayerPrefs.GetInt("PlayWithCoins") == 1)
        {
            if (GameManager.Instance.b_VsComputer)
            {
                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("ComputerPlayerName") + " Wins"))
                {
                    // Particles and the winner jingle play only while the results panel's scale is
                    // not zero, so they are skipped if ShowRateUs has already set it to zero.
                    if (GameoverPanel.transform.localScale != Vector3.zero)
                    {
                        particleplay.gameObject.SetActive(true);
                        Sound_handler.Instance.Play_GameWinner();
                    }
                    // The winner is shown double the stake. Example: TableAMT 500 gives
                    // (1000).ToString("#,#") = "1,000". A stake of 0 formats as an empty string
                    // under "#,#".
                    txt_GameOver.text = PlayerPrefs.GetString("GameOverName") + " " + (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#") + " Coins";
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("AAla  111111111  :  " + txt_GameOver);
                    }
                    if (PlayerPrefs.GetInt("PlayWithCoins") == 1)
                    {
                        // The payout goes to whichever of Player1Coins or Player2Coins belongs to
                        // the player whose name equals ComputerPlayerName. Balances are stored as
                        // strings, so they are parsed, summed and written back. Example: "1500"
                        // plus 2 × 250 stores "2000".
                        if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player1Name"))
                        {
                            PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + PlayerPrefs.GetInt("TableAMT") * 2).ToString());
                        }
                        else if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player2Name"))
                        {
                            PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + PlayerPrefs.GetInt("TableAMT") * 2).ToString());
                        }
                    }
                    Sound_handler.Instance.Play_WinSound();
                }
                else if (PlayerPrefs.GetString("GameOverName").Contains("Tie"))
                {
                    txt_GameOver.text = PlayerPrefs.GetString("GameOverName");
                    if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player1Name"))
                    {
                        PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                    }
                    else if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player2Name"))
                    {
                        PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                    }
                }
                else
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("Computer ch naav 1111  :  " + PlayerPrefs.GetString("ComputerPlayerName"));
                        Debug.Log("Player1 ch naav  :  " + PlayerPrefs.GetString("Player1Name"));
                        Debug.Log("Player2 ch naav  :  " + PlayerPrefs.GetString("Player2Name"));
                    }
                    if (PlayerPrefs.GetInt("PlayWithCoins") == 1)
                    {
                        if (GameManager.Instance.b_Debug)
                        {
                            Debug.Log("Computer ch naav 2222  :  " + PlayerPrefs.GetString("ComputerPlayerName"));
                        }
                        // A loss changes no balance here and only reports the stake as lost under
                        // the matching player's name.
                        if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player1Name"))
                        {
                            txt_GameOver.text = PlayerPrefs.GetString("Player1Name") + " Lost " + PlayerPrefs.GetInt("TableAMT").ToString("#,#") + " Coins";
                        }
                        else if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player2Name"))
                        {
                            txt_GameOver.text = PlayerPrefs.GetString("Player2Name") + " Lost " + PlayerPrefs.GetInt("TableAMT").ToString("#,#") + " Coins";
                        }
                    }
                    else if (PlayerPrefs.GetString("ComputerPlayerName") == PlayerPrefs.GetString("Player2Name"))
                    {
                        txt_GameOver.text = PlayerPrefs.GetString("Player2Name") + " Lost " + PlayerPrefs.GetInt("TableAMT").ToString("#,#") + " Coins";
                    }

                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("AAla  222222222  :  " + txt_GameOver.text);
                    }
                    Sound_handler.Instance.Play_LoseSound();
                }
            }
            else if (GameManager.Instance.b_LocalMode)
            {
                // In local coin mode, a tie shows the result name alone, and any other result
                // shows it with double the stake. No balances are changed in this branch.
                if (PlayerPrefs.GetString("GameOverName").Contains("Tie"))
                {
                    txt_GameOver.text = PlayerPrefs.GetString("GameOverName");
                }
                else
                {
                    if (GameoverPanel.transform.localScale != Vector3.zero)
                    {
                        particleplay.gameObject.SetActive(true);
                        Sound_handler.Instance.Play_GameWinner();
                    }
                    txt_GameOver.text = PlayerPrefs.GetString("GameOverName") + " " + (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#") + " Coins";
                }
                if (GameManager.Instance.b_Debug)
                {
                    Debug.Log("AAla  33333333333  :  " + txt_GameOver.text);
                }
                // The win sound plays for local games whatever the result, ties included.
                Sound_handler.Instance.Play_WinSound();
            }
        }
        else if (PlayerPrefs.GetInt("PlayWithCoins") == 0)
        {
            // Without coins the headline is just GameOverName. Against the computer, a tie plays
            // no result sound.
            if (GameManager.Instance.b_VsComputer)
            {
                txt_GameOver.text = PlayerPrefs.GetString("GameOverName");
                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("ComputerPlayerName") + " Wins"))
                {
                    if (GameoverPanel.transform.localScale != Vector3.zero)
                    {
                        particleplay.gameObject.SetActive(true);
                        Sound_handler.Instance.Play_GameWinner();
                    }
                    Sound_handler.Instance.Play_WinSound();
                }
                else if (!PlayerPrefs.GetString("GameOverName").Contains("Tie"))
                {
                    Sound_handler.Instance.Play_LoseSound();
                }
            }
            else if (GameManager.Instance.b_LocalMode)
            {
                // Local games without coins always celebrate, subject to the same panel-scale
                // check.
                if (GameoverPanel.transform.localScale != Vector3.zero)
                {
                    particleplay.gameObject.SetActive(true);
                    Sound_handler.Instance.Play_GameWinner();
                }
                txt_GameOver.text = PlayerPrefs.GetString("GameOverName");
                Sound_handler.Instance.Play_WinSound();
            }
        }
    }
    /// <summary>
    /// Asks the ads module's controller for an interstitial ad.
    /// </summary>
    void InvokeAd()
    {
        AdController.Instance.ShowInterstitalAd();
    }
    /// <summary>
    /// Chooses between the rate prompt and the results panel. The prompt is considered only while
    /// IsRateNowDone is 0 and GameOverCount is a multiple of rateusFrequency, which must be
    /// non-zero for the modulo. Example: with a frequency of 3 it fires on the 3rd, 6th and 9th
    /// game over.
    /// </summary>
    void ShowRateUs()
    {
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("rateusFrequency : " + PlayerPrefs.GetInt("rateusFrequency"));
            Debug.Log("GameOverCount : " + PlayerPrefs.GetInt("GameOverCount"));
        }
        if (PlayerPrefs.GetInt("IsRateNowDone") == 0 && PlayerPrefs.GetInt("GameOverCount") % PlayerPrefs.GetInt("rateusFrequency") == 0)
        {
            // The rate panel pops in at 0.5 scale, and the results panel shrinks to zero, only
            // after a win in the sense Sound() uses or after any local game. Otherwise the results
            // panel is shown and the prompt stays hidden.
            if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("ComputerPlayerName") + " Wins") || GameManager.Instance.b_LocalMode)
            {
                RateNowPanel.transform.DOScale(new Vector3(0.5f, 0.5f), .3f).SetEase(Ease.InOutBack);
                GameoverPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
            }
            else
            {
                // This sizing matches ShowGameoverPanel: 37:18 gets 0.7 immediately, 2:1 gets 0.62
                // immediately, and any other ratio tweens to 0.7 over 0.3 seconds.
                if (AspectRatio.GetAspectRatio() == new Vector2(37f, 18f))
                {
                    Instance.GameoverPanel.transform.localScale = new Vector2(0.7f, 0.7f);
                }
                else if (AspectRatio.GetAspectRatio() == new Vector2(2f, 1f))
                {
                    Instance.GameoverPanel.transform.localScale = new Vector2(0.62f, 0.62f);
                }
                else
                {
                    Instance.GameoverPanel.transform.DOScale(new Vector3(0.7f, 0.7f), .3f).SetEase(Ease.InOutBack);
                }
                Instance.RateNowPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
            }
        }
        else
        {
            ShowGameoverPanel();
        }
    }
    /// <summary>
    /// Brings the results panel to its ratio-dependent size and tweens the rate panel to zero
    /// scale. Start reaches it through ShowRateUs, and both rate buttons call it.
    /// </summary>
    void ShowGameoverPanel()
    {
        if (AspectRatio.GetAspectRatio() == new Vector2(37f, 18f))
        {
            Instance.GameoverPanel.transform.localScale = new Vector2(0.7f, 0.7f);
        }
        else if (AspectRatio.GetAspectRatio() == new Vector2(2f, 1f))
        {
            Instance.GameoverPanel.transform.localScale = new Vector2(0.62f, 0.62f);
        }
        else
        {
            Instance.GameoverPanel.transform.DOScale(new Vector3(0.7f, 0.7f), .3f).SetEase(Ease.InOutBack);
        }
        Instance.RateNowPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
    }
    /// <summary>
    /// Button handler that returns to the intro scene. Scene changes go by name, so the scene must
    /// be in the build list.
    /// </summary>
    public void OnClickHome()
    {
        Sound_handler.Instance.Play_ClickSound();
        SceneManager.LoadScene("IntroScene");
    }
    public void OnClickRateNow()
    {
        Sound_handler.Instance.Play_ClickSound();
        PlayerPrefs.SetInt("IsRateNowDone", 1);
        Application.OpenURL("market://details?id=" + Application.identifier);
        ShowGameoverPanel();
    }
    /// <summary>
    /// Dismisses the prompt without recording anything, so it can appear again at the next multiple
    /// of rateusFrequency.
    /// </summary>
    public void OnClickRateLater()
    {
        Sound_handler.Instance.Play_ClickSound();
        ShowGameoverPanel();
    }
    #endregion
}
