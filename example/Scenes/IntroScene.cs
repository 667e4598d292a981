using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public static partial class Scenes
    {
        static void IntroScene()
        {
            IntroMenu();
            IntroWheel();
            IntroSelection();

            // The buttons whose state the scripts set, wired to their handlers as the inspector wires them.
            static void Wire(string button, params string[] handlers) => Build.Wire(Build.Find(button), handlers);
            Wire("Btn_GameSelectionPanel_Freestyle", "ButtonHandler.OnClickFreestyle");
            Wire("Btn_GameSelectionPanel_BlackAndWhite", "ButtonHandler.OnClickBlackAndWhite");
            Wire("btn_P1FreeChips_FreeChips", "WheelScript.ToggleWheel 1");
            Wire("btn_P2FreeChips_FreeChips", "WheelScript.ToggleWheel 2");
            Wire("btn_P1FreeChips_Video", "WheelScript.WatchVideo1");
            Wire("btn_P2FreeChips_Video", "WheelScript.WatchVideo1");
            Wire("g_Spin", "WheelScript.RotateWheel");
            Wire("btn_SettingPanel_Sound", "ButtonHandler.OnClickSound");
            Wire("btn_SettingPanel_Music", "ButtonHandler.OnClickMusic");
            Wire("btn_SettingPanel_BoardSelection", "ButtonHandler.OnClickBoardSelection", "SwipeBoard.BoardSelectionStart");
            Wire("btn_SettingPanel_StrikerSelection", "ButtonHandler.OnClickStrikerSelection", "SwipeStriker.StrikerSelectionStart");
            Wire("btn_SettingPanel_ThemeSelection", "ButtonHandler.OnClickThemeSelection", "SwipeCoin.CoinSelectionStart", "swipe.CarpetSelectionStart");
            Wire("btn_SettingPanel_Rules", "ButtonHandler.OnClickRulesBtn");
        }

        /// <summary>The menu: IntroScript, ButtonHandler and the panels they open.</summary>
        static void IntroMenu()
        {
            Build.Camera();
            Build.Node("IntroScript", null, typeof(IntroScript));
            Build.Node("ButtonHandler", null, typeof(ButtonHandler));

            // The stake's minus button is a LessButton (held down, it lowers TableAMT); the stake's box holds its amount.
            var selection = Build.UI("GameSelectionPanel");
            Build.Node("btn_GameSelectionPanel_Min", selection.transform, typeof(Image), typeof(LessButton));
            Build.UI("txt_GameSelectionPanel_BoxAMT", Build.UI("GameSelectionPanel_Box", selection.transform).transform);

            // Each panel holds the fields named after it. Panels the handlers open by DOScale start at
            // scale 0 (shut = 0), those opened by SetActive start inactive (shut = -1); 1: open.
            Panel("GameSelectionPanel", "GameSelectionPanel_", 0, "back", "backgameselection");
            Panel("GameSelectionPanel_LocalModeInfo", "LocalModeInfo_", 0);
            Panel("btn_GameSelectionPanel_PlayAs", "PlayAs_", 1);
            Panel("EnterNamePanel", "EnterNamePanel_", 0);
            Panel("SettingPanel", "SettingPanel_", 0);
            Panel("IntroPatch", null, 0);
            Panel("SettingsPatch", null, 0);
            Panel("UpdatePanel", "UpdatePopup", -1);
            Panel("InHouseAdPanel", "InHouseAdPanel_", -1);
            Panel("QuitPanel", "QuitPanel_", -1);
            Panel("AdLoaderPanel", "AdLoader_", -1);
            Panel("StillLoadingAdPanel", "StillLoadingAd_", -1);
            Panel("PlayerSelectionPanel", "PlayerSelectionPopup", -1);
            Panel("P1StatsPanel", "P1StatsPanel_", 1);
            Panel("P2StatsPanel", "P2StatsPanel_", 1);
            foreach (var n in new[] { "RulesPanel", "btn_RulesBack", "TemperedPanel", "CoinAnimation", "TossCoin", "txt_GameSelectionPanel_Msg", "SettingPanel_Support", "img_SettingPanel_SoundOff", "img_SettingPanel_MusicOff" })
                (Build.Find(n) ?? Build.UI(n)).SetActive(false);
            // What the toss shows later (SelectCoinInComputer, TossResultInComputer / TossResultInLocal) starts shut.
            foreach (var n in new[] { "txt_GameSelectionPanel_Select", "btn_GameSelectionPanel_Play", "GameSelectionPanel_Black", "GameSelectionPanel_White", "txt_GameSelectionPanel_TossWinner", "btn_EnterNamePanel_Play", "txt_EnterNamePanel_TossWinner" })
                Build.Find(n).transform.localScale = Vector3.zero;
            foreach (var n in new[] { "btn_GameSelectionPanel_Play", "btn_EnterNamePanel_Play" })
                Build.Find(n).GetComponent<Text>().text = "Play";
            foreach (var n in new[] { "SoundOn", "SoundOff", "MusicOn", "MusicOff" })
                Build.Find("img_SettingPanel_" + n).GetComponent<Text>().text = n;
            Build.Find("CoinAnimation").AddComponent<Animator>();

            // The name panels' pictures (P1Selected_Pic / P2Selected_Pic index them), each with its tick (off) as child 0.
            foreach (var p in new[] { "P1", "P2" })
            {
                Panel(p + "NamePanel", p + "NamePanel_", -1, p + "NamePopup", p + "Photo");
                foreach (Transform pic in Build.Kids(Build.Find(p + "NamePanel_Container"), 6, 1).transform)
                    pic.GetChild(0).gameObject.SetActive(false);
            }

            // A panel, and under it a UI object for every IntroScript field whose name holds the key (Fill links them by name).
            static void Panel(string name, string key, int shut, params string[] more)
            {
                var panel = Build.Find(name) ?? Build.UI(name);
                foreach (var f in typeof(IntroScript).GetFields().Select(f => f.Name).Where(f => key != null && f != name && f.Contains(key)).Concat(more))
                    if (Build.Find(f) == null) Build.UI(f, panel.transform);
                if (shut == 0) panel.transform.localScale = Vector3.zero;
                if (shut < 0) panel.SetActive(false);
            }
        }
    }
}
