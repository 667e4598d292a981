using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

// The rest of ButtonHandler (see also ButtonHandler.cs):
// the mode buttons of the intro, the settings button and its panel's buttons, and the update panel.
public partial class ButtonHandler : MonoBehaviour
{
    private static ButtonHandler _instance = null;

    public static ButtonHandler Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("ButtonHandler").AddComponent<ButtonHandler>();
            }
            return _instance;
        }
    }

    public bool b_watch_video;         // a reward video is being watched for the wheel (WheelScript)

    void Awake()
    {
        _instance = this;
    }

    // Intro: "Local Mode" button, and back from the name / toss panel (OnClickBackGameSelection).
    public void OnClickLocalMode()
    {
        OpenGameSelection(false);
        IntroScript.Instance.btn_GameSelectionPanel_PlayAs.transform.localScale = Vector3.zero;
        IntroScript.Instance.GameSelectionPanel_LocalModeInfo.transform.localScale = Vector3.one;
        IntroScript.Instance.GameSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
    }

    // Intro: "Vs Computer" button, and back from the toss (OnClickBackGameSelection): shows again
    // what OnClickFreestyle / OnClickBlackAndWhite hid for the toss.
    public void OnClickVsComputer()
    {
        OpenGameSelection(true);
        IntroScript.Instance.GameSelectionPanel_LocalModeInfo.transform.localScale = Vector3.zero;

        IntroScript.Instance.Btn_GameSelectionPanel_Freestyle.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.Btn_GameSelectionPanel_BlackAndWhite.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.GameSelectionPanel_Rules.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.txt_GameSelectionPanel_TableAMT.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.txt_GameSelectionPanel_WinAMT.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.GameSelectionPanel_Box.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.txt_GameSelectionPanel_WinAMT2.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.btn_GameSelectionPanel_Min.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.btn_GameSelectionPanel_Plus.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.btn_GameSelectionPanel_PlayAs.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.GameSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
    }

    // What both mode buttons do: the mode, and the game-selection panel's back button shown.
    void OpenGameSelection(bool vsComputer)
    {
        Sound_handler.Instance.Play_ClickSound();

        GameManager.Instance.b_VsComputer = vsComputer;
        GameManager.Instance.b_LocalMode = !vsComputer;
        IntroScript.Instance.b_GameSelectionPanel = true;
        IntroScript.Instance.back.SetActive(true);
        IntroScript.Instance.backgameselection.SetActive(false);
        IntroScript.Instance.CoinAnimation.SetActive(false);
    }

    // Settings button. Intro: opens the settings panel (OnClickBackSettings closes it). In a game
    // it opens or closes the game's settings panel; the game's board, striker and rules panels
    // call it on their way back.
    public void OnClickSettings()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            AdsModule.AdController.Instance.HideBanner(AdsModule.BannerType.Banner);
            IntroScript.Instance.SettingPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.IntroPatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.b_SettingPanel = true;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            if (GameController.Instance.b_SettingPanel)
            {
                AdsModule.AdController.Instance.HideBanner(AdsModule.BannerType.Banner);
                GameController.Instance.SettingPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                GameController.Instance.ScenePatch.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
                GameController.Instance.b_SettingPanel = false;
            }
            else
            {
                AdsModule.AdController.Instance.ShowBanner(AdsModule.BannerType.Banner);
                GameController.Instance.SettingPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
                GameController.Instance.ScenePatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
                GameController.Instance.b_SettingPanel = true;
            }
        }
    }

    // Settings panel: sound effects on / off (PlayerPrefs "Sound"), applied as a start applies it.
    public void OnClickSound()
    {
        Sound_handler.Instance.Play_ClickSound();

        PlayerPrefs.SetInt("Sound", PlayerPrefs.GetInt("Sound") == 1 ? 0 : 1);
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                Sound_handler.Instance.unmute_all();
            }
            else
            {
                Sound_handler.Instance.mute_all();
            }
        }
        else if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Sound_handler.Instance.GameControllerUnmute_all();
        }
        else
        {
            Sound_handler.Instance.GameControllerMute_all();
        }
        Sound_handler.Instance.SoundSpriteChange();
    }

    // Settings panel: the menu's music on / off (PlayerPrefs "Music"); Play_IntroSound plays in the menu only.
    public void OnClickMusic()
    {
        Sound_handler.Instance.Play_ClickSound();

        PlayerPrefs.SetInt("Music", PlayerPrefs.GetInt("Music") == 1 ? 0 : 1);
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            Sound_handler.Instance.Play_IntroSound();
        }
        else
        {
            Sound_handler.Instance.Stop_IntroSound();
        }
        Sound_handler.Instance.SoundSpriteChange();
    }

    // Settings panel: the board, striker, theme and rules panels, each closed by its back handler
    // (OnClickBackBoardSelection ...). In a game the settings panel closes on the way; the back
    // handler opens it again.
    public void OnClickBoardSelection()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("IntroScene"))
        {
            IntroScript.Instance.BoardSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.SettingsPatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.b_BoardSelectionPanel = true;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            OnClickSettings();
            GameController.Instance.BoardSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            GameController.Instance.ScenePatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            GameController.Instance.b_BoardSelectionPanel = true;
        }
    }

    public void OnClickStrikerSelection()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("IntroScene"))
        {
            IntroScript.Instance.StrikerSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.SettingsPatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            IntroScript.Instance.b_StrikerSelectionPanel = true;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            OnClickSettings();
            GameController.Instance.StrikerSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            GameController.Instance.ScenePatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            GameController.Instance.b_StrikerSelectionPanel = true;
        }
    }

    // The menu's theme panel (carrom men and carpets).
    public void OnClickThemeSelection()
    {
        Sound_handler.Instance.Play_ClickSound();

        IntroScript.Instance.ThemeSelectionPanel.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.SettingsPatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        IntroScript.Instance.b_ThemeSelectionPanel = true;
    }

    public void OnClickBackThemeSelection()
    {
        Sound_handler.Instance.Play_ClickSound();

        IntroScript.Instance.ThemeSelectionPanel.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
        IntroScript.Instance.SettingsPatch.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InBack);
        IntroScript.Instance.b_ThemeSelectionPanel = false;
    }

    public void OnClickRulesBtn()
    {
        Sound_handler.Instance.Play_ClickSound();

        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            IntroScript.Instance.RulesPanel.SetActive(true);
            IntroScript.Instance.btn_RulesBack.SetActive(true);
            IntroScript.Instance.b_RulesPanel = true;
        }
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "Local1")
        {
            OnClickSettings();
            GameController.Instance.RulesPanel.SetActive(true);
            GameController.Instance.ScenePatch.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            GameController.Instance.btn_RulesBack.SetActive(true);
            GameController.Instance.b_RulesPanel = true;
        }
    }

    // When the intro's settings panel has closed: it opens next time on its buttons, its support
    // part shut.
    public void SettingButtonsRePosition()
    {
        IntroScript.Instance.SettingPanel_Support.SetActive(false);
    }

    // Intro: a newer version is out (ThirdParty.is_updateAvailable, from the remote config).
    public void OpenUpdatePanel()
    {
        IntroScript.Instance.UpdatePanel.SetActive(true);
        IntroScript.Instance.is_update_open = true;
    }
}
