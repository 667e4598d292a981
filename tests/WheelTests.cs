// The free-chips wheel (WheelScript): a spin pays its prize to the player who opened the wheel,
// then that player waits SPIN_TIMER_NEW hours (on the real clock) for the next free spin.
using System;
using System.Linq;
using CarromExample;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace CarromTests
{
    public class WheelTests
    {
        static WheelScript Wheel => WheelScript.Instance;
        static IntroScript Menu => IntroScript.Instance;
        static double Coins(int player) => GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player" + player + "Coins"));
        static GameObject FreeSpin(int player) => player == 1 ? Menu.btn_P1FreeChips_FreeChips : Menu.btn_P2FreeChips_FreeChips;

        static void SpinFor(CarromExample.Game game, int player, bool backWhileSpinning = false)
        {
            game.Do("click WheelScript.ToggleWheel " + player);
            game.Do("click WheelScript.RotateWheel");
            if (backWhileSpinning) game.Do("click WheelScript.OnClickBackWheel");
            game.Do("wait 3");
        }

        /// <summary>Sets a player's last spin, as P?_Set_Hourly_Prev_Time writes it.</summary>
        static void LastSpin(int player, DateTime at)
        {
            var keys = new[] { "YEAR", "MONTH", "DAY", "HOURS", "MINUTE", "SECOND" };
            var values = new[] { at.Year, at.Month, at.Day, at.Hour, at.Minute, at.Second };
            for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt("P" + player + "_HOURLY_PREV_" + keys[i], values[i]);
        }

        // Back while the wheel still turns shuts it; the spin is spent all the same, so its prize is paid.
        [Theory]
        [InlineData(1, false)]
        [InlineData(2, false)]
        [InlineData(2, true)]
        public void SpinPaysThePrizeToThePlayerWhoOpenedTheWheel(int player, bool backWhileSpinning)
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetInt("P" + player + "VideoWatched", 3);
            var p2Name = Menu.txt_LocalModeInfo_P2Name.text;
            SpinFor(game, player, backWhileSpinning);

            var prize = int.Parse(Wheel.GetPanel.transform.GetChild(0).GetChild(2).GetComponent<Text>().text.Split(' ')[0]);
            Assert.Contains(prize, new[] { 100, 200, 500, 1000 });
            Assert.Equal(Vector3.one, Wheel.GetPanel.transform.localScale);
            Assert.Equal(5000 + prize, Coins(player));
            Assert.Equal(5000, Coins(3 - player));
            Assert.Equal((5000 + prize).ToString("#,#"), (player == 1 ? Menu.txt_P1NameBox_Coin : Menu.txt_P2NameBox_Coin).text);
            Assert.Equal((Coins(2) - 100).ToString("#,#"), Menu.txt_LocalModeInfo_P2Coins.text);
            Assert.Equal(p2Name, Menu.txt_LocalModeInfo_P2Name.text);
            Assert.Equal(0, PlayerPrefs.GetInt("P" + player + "VideoWatched"));
            Assert.InRange(PlayerPrefs.GetInt("P" + player + "_VIDEO_AVAILABLE"), 2, 5);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void NextFreeSpinComesOnlyAfterSpinTimerHours()
        {
            var game = Play.ToMenu();
            PlayerPrefs.SetFloat("SPIN_TIMER_NEW", 2f);
            SpinFor(game, 1);
            game.Do("wait 1.1");
            Assert.False(FreeSpin(1).activeSelf);
            Assert.True(Menu.btn_P1FreeChips_Video.activeSelf);
            Assert.Matches("^(01:59:|02:00:00)", GetItPanelScript.Instance.P1Timer.text);
            Assert.True(FreeSpin(2).activeSelf);

            LastSpin(1, DateTime.Now.AddMinutes(-119));
            game.Do("wait 1.1");
            Assert.False(FreeSpin(1).activeSelf);
            Assert.Matches("^00:0[01]:", GetItPanelScript.Instance.P1Timer.text);

            LastSpin(1, DateTime.Now.AddHours(-2));
            game.Do("wait 1.1");
            Assert.True(FreeSpin(1).activeSelf);
            Assert.False(Menu.btn_P1FreeChips_Video.activeSelf);
        }

        [Fact]
        public void FirstStartOfVersionTwoOneGivesBothPlayersAFreeSpin()
        {
            var version = Application.version;
            try
            {
                Application.version = "2.1";
                var game = Play.ToMenu();
                game.Do("wait 1.1");
                Assert.Equal(1, PlayerPrefs.GetInt("SetPlayerPref"));
                Assert.True(PlayerPrefs.HasKey("P1_HOURLY_PREV_HOURS") && PlayerPrefs.HasKey("P2_HOURLY_PREV_HOURS"));
                Assert.True(FreeSpin(1).activeSelf && FreeSpin(2).activeSelf);
                Assert.Empty(Engine.Exceptions);
            }
            finally { Application.version = version; }
        }

        [Fact]
        public void WheelOpensAndShuts()
        {
            var game = Play.ToMenu();
            game.Do("click WheelScript.ToggleWheel 1");
            game.Do("wait 0.3");
            Assert.Equal(Vector3.one, Wheel.WheelPanel.transform.localScale);
            game.Do("click WheelScript.ToggleWheel 1");
            game.Do("wait 0.3");
            Assert.Equal(Vector3.zero, Wheel.WheelPanel.transform.localScale);

            game.Do("click WheelScript.ToggleWheel 2");
            game.Do("click WheelScript.OnClickBackWheel");
            game.Do("wait 0.3");
            Assert.Equal(Vector3.zero, Wheel.WheelPanel.transform.localScale);
            Assert.False(Wheel.is_WheelPanelOpen);
        }

        [Fact]
        public void WatchVideoPanelOpensAndShuts()
        {
            var game = Play.ToMenu();
            LastSpin(1, DateTime.Now);
            game.Do("wait 1.1");
            game.Do("click WheelScript.WatchVideo1");
            game.Do("wait 0.3");
            Assert.Equal(Vector3.one, WatchVideo.Instance.WatchVideoPanel.transform.localScale);
            game.Do("click WheelScript.OnClickBackWatchVideo");
            game.Do("wait 0.3");
            Assert.Equal(Vector3.zero, WatchVideo.Instance.WatchVideoPanel.transform.localScale);
        }

        [Fact]
        public void GetItShutsThePrizeAndFliesFiftyCoinsHome()
        {
            var game = Play.ToMenu();
            SpinFor(game, 1);
            var canvas = Wheel.transform.parent;
            int Flying() => Enumerable.Range(0, canvas.childCount).Count(i => canvas.GetChild(i).name == "SingleCoin");

            game.Do("click WheelScript.OnClickGetIt");
            Assert.Equal(50, Flying());
            game.Do("wait 2");
            Assert.Equal(0, Flying());
            Assert.Equal(Vector3.zero, Wheel.GetPanel.transform.localScale);
        }

        // The wheel has 16 sectors of 22.5 degrees; each border angle belongs to the sector below it.
        [Theory]
        [InlineData(0f, 100)]
        [InlineData(22.5f, 200)]
        [InlineData(22.6f, 100)]
        [InlineData(45f, 100)]
        [InlineData(45.1f, 1000)]
        [InlineData(67.5f, 1000)]
        [InlineData(67.6f, 100)]
        [InlineData(112.5f, 200)]
        [InlineData(112.6f, 100)]
        [InlineData(135.1f, 500)]
        [InlineData(157.5f, 500)]
        [InlineData(315.1f, 500)]
        [InlineData(337.5f, 500)]
        [InlineData(337.6f, 100)]
        public void PrizeFollowsTheWheelsFinalAngle(float angle, int prize)
        {
            var game = Play.ToMenu();
            game.Do("click WheelScript.ToggleWheel 1");
            Wheel.Wheel.transform.eulerAngles = new Vector3(0, 0, angle);
            Wheel.DoneInvoke();
            Assert.Equal(5000 + prize, Coins(1));
        }
    }
}
