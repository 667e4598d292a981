/*
 * Handles menu and in-game button taps. Each handler reads the active scene name and GameManager's
 * mode flags to choose which IntroScript or GameController panels to shrink or grow with DOTween
 * scale tweens. Most handlers act only when exactly one touch is down. Game selection runs as a
 * chain: a mode button sets GameManager's Freestyle or BlackandWhite flag, then either opens the
 * name panel for local play or hides the selection widgets and, after a 0.2 s Invoke, starts the
 * coin toss or coin-colour choice against the computer. The toss result is stored as a
 * "Head"/"Tail" string on GameManager or as "LocalTurn" in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class ButtonHandler : MonoBehaviour
{
    /// <summary>
    /// Closes the board selection panel in whichever scene is active. The intro scene and the three
    /// gameplay scenes each keep their own panel references and open-state flag, so each has its
    /// own branch. Any other scene only gets the click sound.
    /// </summary>
    public void OnClickBackBoardSelection()
    {
        Sound_handler.Instance.Play_ClickSound();


        // The intro check compares Scene values, while the gameplay check below compares names;
        // both end up matching on the scene name.
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("IntroScene"))
        {
            // Shrinking to zero over 0.3 s with InBack hides the panel without deactivating it, so
            // reopening only needs a scale tween back up.
            IntroScript.Instance.BoardSelectionPanel.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            IntroScript.Instance.SettingsPatch.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            IntroScript.Instance.b_BoardSelectionPanel = false;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            GameController.Instance.LookChange();

            GameController.Instance.BoardSelectionPanel.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            GameController.Instance.ScenePatch.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            // The flag is cleared before OnClickSettings runs, so it is already false inside that
            // call.
            GameController.Instance.b_BoardSelectionPanel = false;
            OnClickSettings();
        }
    }
    /// <summary>
    /// Works like OnClickBackBoardSelection, but for the striker selection panel and its flag.
    /// </summary>
    public void OnClickBackStrikerSelection()
    {
        Sound_handler.Instance.Play_ClickSound();


        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("IntroScene"))
        {
            IntroScript.Instance.StrikerSelectionPanel.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            IntroScript.Instance.SettingsPatch.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            IntroScript.Instance.b_StrikerSelectionPanel = false;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            GameController.Instance.LookChange();

            GameController.Instance.StrikerSelectionPanel.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            GameController.Instance.ScenePatch.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            GameController.Instance.b_StrikerSelectionPanel = false;
            OnClickSettings();
        }
    }
    /// <summary>
    /// Unlike the board and striker panels, the rules panel is deactivated outright rather than
    /// scaled, and in the intro scene the banner ad is hidden as well.
    /// </summary>
    public void OnClickBackRulesBtn()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            AdsModule.AdController.Instance.HideBanner(AdsModule.BannerType.Banner);
            IntroScript.Instance.RulesPanel.SetActive(false);
            IntroScript.Instance.btn_RulesBack.SetActive(false);
            IntroScript.Instance.b_RulesPanel = false;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            GameController.Instance.RulesPanel.SetActive(false);
            // Only the backing patch is tweened here; the rules panel itself was already switched
            // off on the line above.
            GameController.Instance.ScenePatch.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
            GameController.Instance.btn_RulesBack.SetActive(false);
            GameController.Instance.b_RulesPanel = false;
            OnClickSettings();
        }
    }
    /// <summary>
    /// Only the intro scene is handled. In other scenes this plays the click sound and, on a single
    /// touch, shows the banner, with no panel change.
    /// </summary>
    public void OnClickBackSettings()
    {
        Sound_handler.Instance.Play_ClickSound();

        // Requiring exactly one touch ignores multi-touch taps. It also means a mouse click with
        // no touch, as in the editor, does nothing past the sound.
        if (Input.touchCount == 1)
        {
            AdsModule.AdController.Instance.ShowBanner(AdsModule.BannerType.Banner);

            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                // SettingButtonsRePosition runs only after the 0.3 s shrink completes, so the
                // buttons move while the panel is already hidden.
                IntroScript.Instance.SettingPanel.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack).OnComplete(SettingButtonsRePosition);
                IntroScript.Instance.IntroPatch.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.b_SettingPanel = false;
            }

        }
    }
    /// <summary>
    /// The mode flags are set before the touch check, so Freestyle is selected even when the rest
    /// is skipped because the touch count is not one.
    /// </summary>
    public void OnClickFreestyle()
    {
        GameManager.Instance.b_BlackandWhite = false;
        GameManager.Instance.b_Freestyle = true;
        Sound_handler.Instance.Play_ClickSound();
        if (Input.touchCount == 1)
        {
            if (GameManager.Instance.b_LocalMode)
            {
                // Local mode moves on to the name panel, showing the orientation choice and the OK
                // button. The Play button and the toss text stay hidden until OnClickOK and the
                // toss result reveal them.
                IntroScript.Instance.b_EnterNamePanel = true;
                IntroScript.Instance.GameSelectionPanel_Rules.gameObject.SetActive(false);
                IntroScript.Instance.GameSelectionPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.EnterNamePanel.transform.DOScale(new Vector3(1, 1, 0), 0.3f).SetEase(Ease.OutBack);
                IntroScript.Instance.btn_EnterNamePanel_Play.gameObject.SetActive(false);
                IntroScript.Instance.txt_EnterNamePanel_TossWinner.gameObject.SetActive(false);
                IntroScript.Instance.txt_EnterNamePanel_Orientation.gameObject.SetActive(true);
                IntroScript.Instance.btn_EnterNamePanel_Orientation1.gameObject.SetActive(true);
                IntroScript.Instance.btn_EnterNamePanel_Orientation2.gameObject.SetActive(true);
                IntroScript.Instance.btn_EnterNamePanel_Ok.gameObject.SetActive(true);
                IntroScript.Instance.b_GameSelectionPanel = false;
            }
            else if (GameManager.Instance.b_VsComputer)
            {
                // Against the computer, the toss happens right away: selection widgets shrink, the
                // coin animation starts, and the result text is filled in now, before it is shown.
                Sound_handler.Instance.Play_TossThrow();
                IntroScript.Instance.back.SetActive(false);
                IntroScript.Instance.backgameselection.SetActive(true);

                IntroScript.Instance.Btn_GameSelectionPanel_Freestyle.gameObject.transform.DOScale(Vector3.zero, 0.1f).SetEase(Ease.InBack);
                IntroScript.Instance.Btn_GameSelectionPanel_BlackAndWhite.gameObject.transform.DOScale(Vector3.zero, 0.1f).SetEase(Ease.InBack);
                IntroScript.Instance.GameSelectionPanel_Rules.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.txt_GameSelectionPanel_TableAMT.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.txt_GameSelectionPanel_WinAMT.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.GameSelectionPanel_Box.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.txt_GameSelectionPanel_WinAMT2.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.btn_GameSelectionPanel_Min.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.btn_GameSelectionPanel_Plus.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                IntroScript.Instance.btn_GameSelectionPanel_PlayAs.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);

                // Random.Range with int bounds excludes the upper bound, so toss is 0 or 1, each
                // with even odds.
                int toss = UnityEngine.Random.Range(0, 2);

                // Invoke looks the method up by its string name, so renaming PlayCoinAnim would
                // silently stop the animation.
                Invoke("PlayCoinAnim", 0.2f);

                // PlayerPrefs.GetInt returns 0 when the key is missing. So on the first game, or
                // with no stored "PLAYCOUNT", the player always wins the toss whatever toss
                // rolled.
                if (PlayerPrefs.GetInt("PLAYCOUNT") == 0)
                {
                    IntroScript.Instance.txt_GameSelectionPanel_TossWinner.text = "You win the toss.\nYou will play first.";
                    // "Head" means the human plays first and "Tail" means the computer does;
                    // OnClickWhiteSelectButton and OnClickBlackSelectButton use the same two
                    // values.
                    GameManager.Instance.String_Toss = "Head";
                }
                else
                {
                    if (toss == 0)
                    {
                        IntroScript.Instance.txt_GameSelectionPanel_TossWinner.text = "You win the toss.\nYou will play first.";
                        GameManager.Instance.String_Toss = "Head";
                    }
                    else if (toss == 1)
                    {
                        IntroScript.Instance.txt_GameSelectionPanel_TossWinner.text = "Computer wins the toss.\nComputer will play first.";
                        GameManager.Instance.String_Toss = "Tail";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Opens the leaderboard through ThirdParty, and only on a single touch.
    /// </summary>
    public void ShowLeaderboard()
    {
        Sound_handler.Instance.Play_ClickSound();



        if (Input.touchCount == 1)
        {
            ThirdParty.Instance.LoadLeaderBoard();
        }
    }
    /// <summary>
    /// Opens achievements through ThirdParty, gated the same way as the leaderboard.
    /// </summary>
    public void ShowAchievements()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (Input.touchCount == 1)
        {
            ThirdParty.Instance.LoadAchievements();
        }

    }

    /// <summary>
    /// Runs 0.2 s after OnClickBlackAndWhite against the computer. It sets "Head" as the default
    /// before the player picks a colour, so String_Toss has a value even if no colour button is
    /// pressed. The two colour choices grow only to 0.7 scale.
    /// </summary>
    public void SelectCoinInComputer()
    {
        GameManager.Instance.String_Toss = "Head";
        IntroScript.Instance.txt_GameSelectionPanel_Select.gameObject.transform.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.btn_GameSelectionPanel_Play.gameObject.transform.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.GameSelectionPanel_Black.gameObject.transform.DOScale(new Vector2(0.7f, 0.7f), 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.GameSelectionPanel_White.gameObject.transform.DOScale(new Vector2(0.7f, 0.7f), 0.3f).SetEase(Ease.OutBack);
    }

    /// <summary>
    /// Picking white sets "Head", which matches the player-first value used by the freestyle toss.
    /// </summary>
    public void OnClickWhiteSelectButton()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (Input.touchCount == 1)
        {
            GameManager.Instance.String_Toss = "Head";
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("OnClickWhiteSelectButton   String_Toss  :  " + GameManager.Instance.String_Toss);
            }
        }
    }
    /// <summary>
    /// Picking black sets "Tail", the opposite of the white button.
    /// </summary>
    public void OnClickBlackSelectButton()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (Input.touchCount == 1)
        {
            GameManager.Instance.String_Toss = "Tail";
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("OnClickBlackSelectButton   String_Toss  :  " + GameManager.Instance.String_Toss);
            }
        }
    }

    /// <summary>
    /// Turns on the coin object and its Animator, then starts a coroutine for the landing sound.
    /// With the 0.2 s Invoke delay, the drop sound plays about 1.2 s after the click.
    /// </summary>
    public void PlayCoinAnim()
    {
        IntroScript.Instance.CoinAnimation.SetActive(true);
        IntroScript.Instance.CoinAnimation.transform.GetComponent<Animator>().enabled = true;
        StartCoroutine(PlayDropSound());
    }
    IEnumerator PlayDropSound()
    {
        yield return new WaitForSeconds(1);
        Sound_handler.Instance.Play_TossDrop();
    }

    /// <summary>
    /// Brings the Play button and the toss winner text up to full scale, after the result text has
    /// been set.
    /// </summary>
    public void TossResultInComputer()
    {
        IntroScript.Instance.btn_GameSelectionPanel_Play.gameObject.transform.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.txt_GameSelectionPanel_TossWinner.gameObject.transform.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);
    }
    /// <summary>
    /// The box and win amounts are refreshed before the touch check, so they update on every press.
    /// With "TableAMT" at 1500, "#,#" shows "1,500" and the win amount shows double, "3,000".
    /// </summary>
    public void OnClickBlackAndWhite()
    {
        Sound_handler.Instance.Play_ClickSound();

        IntroScript.Instance.txt_GameSelectionPanel_BoxAMT.text = PlayerPrefs.GetInt("TableAMT").ToString("#,#");
        IntroScript.Instance.txt_GameSelectionPanel_WinAMT2.text = (PlayerPrefs.GetInt("TableAMT") * 2).ToString("#,#");


        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("touchCount" + "  :  " + Input.touchCount);
        }
        if (Input.touchCount == 1)
        {
            // Both flags are cleared first, so the condition just below always holds. The
            // black-and-white flag is then set only after the panel changes.
            GameManager.Instance.b_BlackandWhite = false;
            GameManager.Instance.b_Freestyle = false;

            if (!GameManager.Instance.b_BlackandWhite && !GameManager.Instance.b_Freestyle)
            {
                if (GameManager.Instance.b_LocalMode)
                {
                    IntroScript.Instance.b_EnterNamePanel = true;
                    IntroScript.Instance.GameSelectionPanel_Rules.gameObject.SetActive(false);
                    // The same name panel steps as in OnClickFreestyle, but with 0.1 s tweens
                    // instead of 0.3 s.
                    IntroScript.Instance.GameSelectionPanel.transform.DOScale(Vector3.zero, 0.1f).SetEase(Ease.InBack);
                    IntroScript.Instance.EnterNamePanel.transform.DOScale(new Vector3(1, 1, 0), 0.1f).SetEase(Ease.OutBack);
                    IntroScript.Instance.btn_EnterNamePanel_Play.gameObject.SetActive(false);
                    IntroScript.Instance.txt_EnterNamePanel_TossWinner.gameObject.SetActive(false);
                    IntroScript.Instance.txt_EnterNamePanel_Orientation.gameObject.SetActive(true);
                    IntroScript.Instance.btn_EnterNamePanel_Orientation1.gameObject.SetActive(true);
                    IntroScript.Instance.btn_EnterNamePanel_Orientation2.gameObject.SetActive(true);
                    IntroScript.Instance.btn_EnterNamePanel_Ok.gameObject.SetActive(true);
                    IntroScript.Instance.b_GameSelectionPanel = false;
                }
                else if (GameManager.Instance.b_VsComputer)
                {
                    IntroScript.Instance.back.SetActive(false);
                    IntroScript.Instance.backgameselection.SetActive(true);

                    IntroScript.Instance.Btn_GameSelectionPanel_Freestyle.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.Btn_GameSelectionPanel_BlackAndWhite.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.GameSelectionPanel_Rules.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.txt_GameSelectionPanel_TableAMT.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.txt_GameSelectionPanel_WinAMT.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.GameSelectionPanel_Box.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.txt_GameSelectionPanel_WinAMT2.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.btn_GameSelectionPanel_Min.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.btn_GameSelectionPanel_Plus.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                    IntroScript.Instance.btn_GameSelectionPanel_PlayAs.gameObject.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);

                    // Against the computer there is no random toss in this mode. The player picks
                    // a coin colour instead, offered 0.2 s later once the selection widgets have
                    // started shrinking.
                    Invoke("SelectCoinInComputer", 0.2f);
                }
                // Set last, so this applies in both branches and also when neither local nor
                // computer mode is on.
                GameManager.Instance.b_BlackandWhite = true;
            }
        }
    }
    /// <summary>
    /// Undoes a mode choice and reopens the mode list. There is no click sound or touch check, so
    /// it runs on any tap.
    /// </summary>
    public void OnClickBackGameSelection()
    {
        if (GameManager.Instance.b_LocalMode)
        {
            // Clearing both mode flags means a later OnClickOK writes no toss text until a mode is
            // picked again.
            GameManager.Instance.b_BlackandWhite = false;
            GameManager.Instance.b_Freestyle = false;
            IntroScript.Instance.b_GameSelectionPanel = true;
            IntroScript.Instance.b_EnterNamePanel = false;
            IntroScript.Instance.GameSelectionPanel_Rules.gameObject.SetActive(true);
            IntroScript.Instance.GameSelectionPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
            IntroScript.Instance.EnterNamePanel.transform.DOScale(new Vector3(0, 0, 0), 0.3f).SetEase(Ease.OutBack);
            // These visibility toggles are the exact reverse of what the mode buttons set, so the
            // name panel is back in its post-toss layout before OnClickLocalMode runs.
            IntroScript.Instance.btn_EnterNamePanel_Play.gameObject.SetActive(true);
            IntroScript.Instance.txt_EnterNamePanel_TossWinner.gameObject.SetActive(true);
            IntroScript.Instance.txt_EnterNamePanel_Orientation.gameObject.SetActive(false);
            IntroScript.Instance.btn_EnterNamePanel_Orientation1.gameObject.SetActive(false);
            IntroScript.Instance.btn_EnterNamePanel_Orientation2.gameObject.SetActive(false);
            IntroScript.Instance.btn_EnterNamePanel_Ok.gameObject.SetActive(false);
            OnClickLocalMode();
        }
        else if (GameManager.Instance.b_VsComputer)
        {
            // Shrinks every widget the computer branch may have shown, the toss text and the
            // colour choice, because either mode might have been picked before backing out.
            IntroScript.Instance.txt_GameSelectionPanel_TossWinner.gameObject.transform.DOScale(new Vector2(0, 0), 0.3f).SetEase(Ease.OutBack);

            IntroScript.Instance.back.SetActive(false);
            IntroScript.Instance.backgameselection.SetActive(true);
            GameManager.Instance.b_BlackandWhite = false;
            GameManager.Instance.b_Freestyle = false;
            IntroScript.Instance.txt_GameSelectionPanel_Select.gameObject.transform.DOScale(new Vector2(0, 0), 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.btn_GameSelectionPanel_Play.gameObject.transform.DOScale(new Vector2(0, 0), 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.GameSelectionPanel_Black.gameObject.transform.DOScale(new Vector2(0, 0), 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.GameSelectionPanel_White.gameObject.transform.DOScale(new Vector2(0, 0), 0.3f).SetEase(Ease.OutBack);

            // The toss coin is hidden here, but CoinAnimation is not touched.
            IntroScript.Instance.TossCoin.SetActive(false);
            OnClickVsComputer();
        }
    }

    /// <summary>
    /// Runs the local two-player toss. The result is written to PlayerPrefs "LocalTurn" as 0
    /// (player 1 first) or 1 (player 2 first) and read back straight away, so it stays stored for
    /// later use.
    /// </summary>
    public void OnClickOK()
    {
        Sound_handler.Instance.Play_ClickSound();

        Sound_handler.Instance.Play_TossThrow();
        PlayerPrefs.SetInt("LocalTurn", UnityEngine.Random.Range(0, 2));
        Invoke("PlayCoinAnim", 0.2f);

        // Only the text differs between modes: black-and-white adds that the winner plays with
        // white coins. If neither flag is set, the text keeps its previous value.
        if (GameManager.Instance.b_BlackandWhite)
        {
            if (PlayerPrefs.GetInt("LocalTurn") == 0)
            {
                // Player names come from PlayerPrefs "Player1Name"/"Player2Name"; a missing key
                // reads as an empty string, leaving the sentence without a name.
                IntroScript.Instance.txt_EnterNamePanel_TossWinner.text = PlayerPrefs.GetString("Player1Name") + " wins the toss.\n" + PlayerPrefs.GetString("Player1Name") + " will play first with white coins.";
            }
            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
            {
                IntroScript.Instance.txt_EnterNamePanel_TossWinner.text = PlayerPrefs.GetString("Player2Name") + " wins the toss.\n" + PlayerPrefs.GetString("Player2Name") + " will play first with white coins.";
            }
        }
        else if (GameManager.Instance.b_Freestyle)
        {
            if (PlayerPrefs.GetInt("LocalTurn") == 0)
            {
                IntroScript.Instance.txt_EnterNamePanel_TossWinner.text = PlayerPrefs.GetString("Player1Name") + " wins the toss.\n" + PlayerPrefs.GetString("Player1Name") + " will play first.";
            }
            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
            {
                IntroScript.Instance.txt_EnterNamePanel_TossWinner.text = PlayerPrefs.GetString("Player2Name") + " wins the toss.\n" + PlayerPrefs.GetString("Player2Name") + " will play first.";
            }
        }
    }

    /// <summary>
    /// Shows the Play button and toss text on the name panel that OnClickFreestyle and
    /// OnClickBlackAndWhite hid. They are activated before scaling, so the tweens act on visible
    /// objects.
    /// </summary>
    public void TossResultInLocal()
    {
        IntroScript.Instance.btn_EnterNamePanel_Play.gameObject.SetActive(true);
        IntroScript.Instance.txt_EnterNamePanel_TossWinner.gameObject.SetActive(true);
        IntroScript.Instance.btn_EnterNamePanel_Play.gameObject.transform.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.txt_EnterNamePanel_TossWinner.gameObject.transform.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);

    }

    /// <summary>
    /// LoadScene with only a name replaces every open scene, so the help screen fully takes over
    /// the current scene.
    /// </summary>
    public void OnClickHelp()
    {
        Sound_handler.Instance.Play_ClickSound();

        SceneManager.LoadScene("HelpScene");
    }
}
