// The main menu (IntroScene): IntroScript and ButtonHandler's jobs, reached by the taps a player
// makes behind the anti-tamper panel; then the rules the menu rests on (coins, stake, LessButton).
using System;
using CarromExample;
using GameServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace CarromTests
{
    public class MenuTests
    {
        static GameObject Find(string name) => Build.Find(name);
        static string Text(string name) => Find(name).GetComponent<Text>().text;
        static bool Shown(string name) => Find(name).activeInHierarchy && Find(name).transform.lossyScale.x != 0f;
        static GameManager Gm => GameManager.Instance;

        [Fact]
        public void MenuStartsBehindTheTamperedPanel()
        {
            var game = Play.ToMenu();
            Assert.Equal("IntroScene", SceneManager.GetActiveScene().name);
            Assert.Empty(Engine.Exceptions);
            Assert.True(Shown("TemperedPanel"));
            Assert.False(Shown("GameSelectionPanel"));
            Assert.Contains("txt_P1NameBox_Name: Player 1", Game.Screen());
        }

        [Theory]
        [InlineData("OnClickVsComputer", true)]
        [InlineData("OnClickLocalMode", false)]
        public void ChoosingTheModeOpensGameSelection(string handler, bool vsComputer)
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler." + handler);
            game.Do("wait 0.5");
            Assert.Equal(vsComputer, Gm.b_VsComputer);
            Assert.Equal(!vsComputer, Gm.b_LocalMode);
            Assert.True(Shown("GameSelectionPanel"));
            Assert.Equal(!vsComputer, Shown("GameSelectionPanel_LocalModeInfo"));
        }

        [Fact]
        public void FreestyleFirstGameTossIsWonByThePlayerThenPlayShows()
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("wait 0.5");
            game.Do("click ButtonHandler.OnClickFreestyle");
            game.Do("wait 1.5");
            game.Do("click ButtonHandler.TossResultInComputer");
            game.Do("wait 0.5");
            Assert.True(Gm.b_Freestyle);
            Assert.Equal("Head", Gm.String_Toss);
            Assert.Equal("You win the toss.\nYou will play first.", Text("txt_GameSelectionPanel_TossWinner"));
            Assert.True(Shown("txt_GameSelectionPanel_TossWinner") && Shown("btn_GameSelectionPanel_Play") && Shown("CoinAnimation"));
            Assert.False(Shown("Btn_GameSelectionPanel_Freestyle"));
        }

        [Fact]
        public void FreestyleLaterTossNamesWhoPlaysFirst()
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetInt("PLAYCOUNT", 3);
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("click ButtonHandler.OnClickFreestyle");
            Assert.Equal(Gm.String_Toss == "Head" ? "You win the toss.\nYou will play first." : "Computer wins the toss.\nComputer will play first.", Text("txt_GameSelectionPanel_TossWinner"));
        }

        [Theory]
        [InlineData("OnClickWhiteSelectButton", "Head")]
        [InlineData("OnClickBlackSelectButton", "Tail")]
        public void BlackAndWhiteAgainstTheComputerLetsThePlayerPickAColour(string pick, string toss)
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("click ButtonHandler.OnClickBlackAndWhite");
            game.Do("wait 0.6");
            Assert.True(Gm.b_BlackandWhite);
            Assert.True(Shown("GameSelectionPanel_Black") && Shown("GameSelectionPanel_White") && Shown("btn_GameSelectionPanel_Play"));
            game.Do("click ButtonHandler." + pick);
            Assert.Equal(toss, Gm.String_Toss);
        }

        [Fact]
        public void BackFromTheTossReturnsToTheGameTypes()
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("click ButtonHandler.OnClickBlackAndWhite");
            game.Do("wait 0.6");
            game.Do("click ButtonHandler.OnClickBackGameSelection");
            game.Do("wait 0.5");
            Assert.False(Gm.b_BlackandWhite);
            Assert.True(Gm.b_VsComputer);
            Assert.True(Shown("Btn_GameSelectionPanel_BlackAndWhite") && Shown("btn_GameSelectionPanel_Min"));
            Assert.False(Shown("btn_GameSelectionPanel_Play") || Shown("GameSelectionPanel_Black"));
        }

        [Fact]
        public void TwoPlayersTossNamesWhoPlaysFirstWithWhite()
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler.OnClickLocalMode");
            game.Do("click ButtonHandler.OnClickBlackAndWhite");
            game.Do("wait 0.5");
            Assert.True(Shown("EnterNamePanel") && Shown("btn_EnterNamePanel_Ok"));
            game.Do("click ButtonHandler.OnClickOK");
            game.Do("wait 1.5");
            game.Do("click ButtonHandler.TossResultInLocal");
            game.Do("wait 0.5");
            var first = PlayerPrefs.GetString(PlayerPrefs.GetInt("LocalTurn") == 0 ? "Player1Name" : "Player2Name");
            Assert.Equal(first + " wins the toss.\n" + first + " will play first with white coins.", Text("txt_EnterNamePanel_TossWinner"));
            Assert.True(Shown("txt_EnterNamePanel_TossWinner") && Shown("btn_EnterNamePanel_Play"));
            Assert.True(Gm.b_LocalMode && Gm.b_BlackandWhite);
        }

        [Fact]
        public void LessButtonHeldLowersTheStakeAndItsTexts()
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetInt("TableAMT", 1000);
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("press btn_GameSelectionPanel_Min");
            game.Do("wait 0.7");
            game.Do("release");
            Assert.Equal(800, PlayerPrefs.GetInt("TableAMT"));
            Assert.Equal("800", Text("txt_GameSelectionPanel_BoxAMT"));
            Assert.Equal("1,600", Text("txt_GameSelectionPanel_WinAMT2"));
        }

        [Fact]
        public void NamesCoinsAndStatsShowOnTheMenu()
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetString("Player2Name", "A rather long name");
            PlayerPrefs.SetInt("P2Selected_Pic", 4);
            PlayerPrefs.SetInt("COMP_P1FREESTYLE_WIN_COUNT", 7);
            game.Do("click IntroScript.FetchLambda");
            Assert.Equal("A rather long ...", Text("txt_P2NameBox_Name"));
            Assert.Equal("5,000", Text("txt_P1NameBox_Coin"));
            Assert.Equal("7", Text("txt_VsCom_P1StatsPanel_Free_Win"));
            Assert.Equal("v/s A rather long name", Text("txt_P1StatsPanel_LocalMode"));
            Assert.True(Find("P2NamePanel_Container").transform.GetChild(4).GetChild(0).gameObject.activeSelf);
            Assert.Same(Gm.PlayerImg[4], Find("P2Photo").GetComponent<Image>().sprite);
        }

        [Theory]
        [InlineData("ButtonHandler.OpenUpdatePanel", "UpdatePanel")]
        [InlineData("ThirdParty.OpenInHouseAd", "InHouseAdPanel")]
        public void UpdateAndInHouseAdPanelsOpen(string handler, string panel)
        {
            var game = Play.ToMenu();
            game.Do("click " + handler);
            Assert.True(Shown(panel));
        }

        [Fact]
        public void SettingsOpenAndClose()
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler.OnClickSettings");
            game.Do("wait 0.5");
            Assert.True(Shown("SettingPanel") && Shown("IntroPatch"));
            game.Do("click ButtonHandler.OnClickBackSettings");
            game.Do("wait 0.5");
            Assert.False(Shown("SettingPanel") || Shown("IntroPatch") || IntroScript.Instance.b_SettingPanel);
        }

        [Theory]
        [InlineData("mute_all", true)]
        [InlineData("unmute_all", false)]
        public void SoundMutesAndUnmutes(string handler, bool muted)
        {
            var game = Play.ToMenu();
            game.Do("click Sound_handler.mute_all");
            game.Do("click Sound_handler." + handler);
            Assert.Equal(muted, Sound_handler.Instance.ClickSound.mute);
            Assert.Equal(muted, Sound_handler.Instance.TossThrow.mute);
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 0)]
        public void SoundAndMusicImagesFollowThePrefs(int sound, int music)
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetInt("Sound", sound);
            PlayerPrefs.SetInt("Music", music);
            game.Do("click Sound_handler.SoundSpriteChange");
            Assert.Equal(sound == 1, Find("img_SettingPanel_SoundOn").activeSelf);
            Assert.Equal(sound == 0, Find("img_SettingPanel_SoundOff").activeSelf);
            Assert.Equal(music == 1, Find("img_SettingPanel_MusicOn").activeSelf);
            Assert.Equal(music == 0, Find("img_SettingPanel_MusicOff").activeSelf);
        }

        [Fact]
        public void SoundAndMusicButtonsTurnTheirPrefOverAndTheNextStartKeepsIt()
        {
            var game = Play.ToMenu();
            for (int on = 0; on < 2; on++)
            {
                game.Do("click ButtonHandler.OnClickSettings");
                game.Do("click ButtonHandler.OnClickSound");
                game.Do("click ButtonHandler.OnClickMusic");
                Assert.Equal((on, on), (PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("Music")));
                Assert.Equal(on == 0, Sound_handler.Instance.ClickSound.mute);
                Assert.Equal(on == 1, Sound_handler.Instance.IntroSound.isPlaying);
                var (shown, hidden) = on == 1 ? ("On", "Off") : ("Off", "On");
                Assert.True(Shown("img_SettingPanel_Sound" + shown) && !Shown("img_SettingPanel_Sound" + hidden) && Shown("img_SettingPanel_Music" + shown));
                game = Play.Start(keepPrefs: true);
                game.Do("wait 3.1");
                Assert.Equal(on, PlayerPrefs.GetInt("Sound"));
            }
        }

        [Fact]
        public void RulesBackClosesTheRules()
        {
            var game = Play.ToMenu();
            Find("RulesPanel").SetActive(true);
            Find("btn_RulesBack").SetActive(true);
            game.Do("click ButtonHandler.OnClickBackRulesBtn");
            Assert.False(Shown("RulesPanel") || Shown("btn_RulesBack"));
        }

        [Fact]
        public void HelpLoadsTheHelpScene()
        {
            var game = Play.ToMenu();
            game.Do("click ButtonHandler.OnClickHelp");
            game.Do("wait 0.1");
            Assert.Equal("HelpScene", SceneManager.GetActiveScene().name);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void LeaderboardAndAchievementsSignInFirst()
        {
            var game = Play.ToMenu();
            int board = PlayGames.LeaderboardShown, achievements = PlayGames.AchievementsShown;
            game.Do("click ButtonHandler.ShowLeaderboard");
            game.Do("click ButtonHandler.ShowAchievements");
            Assert.True(PlayGames.IsSignedIn);
            Assert.Equal(board + 1, PlayGames.LeaderboardShown);
            Assert.Equal(achievements + 1, PlayGames.AchievementsShown);
        }

        // The rules the menu rests on.

        [Theory]
        [InlineData("OnClickVsComputer", "50", "5000", "Player 1 do not have sufficient coins, get more coins otherwise switch player to Player 2.")]
        [InlineData("OnClickLocalMode", "5000", "99", "Player 2 do not have sufficient coins, get more coins.")]
        [InlineData("OnClickLocalMode", "50", "99", "Player 1 & Player 2 do not have sufficient coins, get more coins.")]
        public void APlayerUnder100CoinsCannotStartAGame(string mode, string coins1, string coins2, string message)
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetString("Player1Coins", coins1);
            PlayerPrefs.SetString("Player2Coins", coins2);
            game.Do("click ButtonHandler." + mode);
            game.Do("wait 0.5");
            Assert.False(Find("Btn_GameSelectionPanel_Freestyle").GetComponent<Button>().interactable);
            Assert.False(Find("Btn_GameSelectionPanel_BlackAndWhite").GetComponent<Button>().interactable);
            Assert.False(Shown("GameSelectionPanel_Box"));
            Assert.Equal(message, Text("txt_GameSelectionPanel_Msg"));
            Assert.Equal("ButtonHandler.OnClickFreestyle: its button is not interactable, the tap does nothing", game.Do("click ButtonHandler.OnClickFreestyle"));
            Assert.False(Gm.b_Freestyle);
        }

        [Theory]
        [InlineData(0, "5000", 100)]
        [InlineData(3000, "2000", 2000)]
        [InlineData(3000, "5000", 3000)]
        public void StakeIsKeptBetween100AndTheCoins(int stake, string coins, int kept)
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetInt("TableAMT", stake);
            PlayerPrefs.SetString("Player1Coins", coins);
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("wait 0.1");
            Assert.Equal(kept, PlayerPrefs.GetInt("TableAMT"));
            Assert.Equal(kept > 100, Find("btn_GameSelectionPanel_Min").GetComponent<Button>().interactable);
            Assert.Equal(kept < int.Parse(coins), Find("btn_GameSelectionPanel_Plus").GetComponent<Button>().interactable);
        }

        /// <summary>LessButton lowers the stake by a step that grows with the seconds the finger has been down
        /// (on the real clock, as GameManager.StartTime is kept), never below 100.</summary>
        [Theory]
        [InlineData(1000, 0, 900)]
        [InlineData(1000, 2, 700)]
        [InlineData(1000, 3, 500)]
        [InlineData(5000, 4, 4000)]
        [InlineData(5000, 5, 3000)]
        [InlineData(10000, 6, 5000)]
        [InlineData(20000, 7, 10000)]
        [InlineData(100000, 8, 50000)]
        [InlineData(200000, 9, 100000)]
        [InlineData(150, 9, 100)]
        public void LessButtonStepGrowsWithTheTimeHeld(int stake, int secondsHeld, int lowered)
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetString("Player1Coins", "1000000");
            PlayerPrefs.SetInt("TableAMT", stake);
            game.Do("click ButtonHandler.OnClickVsComputer");
            game.Do("press btn_GameSelectionPanel_Min");
            for (int frame = 0; frame < 30; frame++)      // 0.6 s held, the finger down secondsHeld earlier by the real clock
            {
                Gm.StartTime = DateTime.Now.Minute * 60 + DateTime.Now.Second - secondsHeld;
                game.Do("wait 0.02");
            }
            game.Do("release");
            Assert.Equal(lowered, PlayerPrefs.GetInt("TableAMT"));
            Assert.Equal(lowered > 100, Find("btn_GameSelectionPanel_Min").GetComponent<Button>().interactable);
        }
    }
}
