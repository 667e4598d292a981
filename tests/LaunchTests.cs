// The three jobs that run at launch, before the menu: the first-run defaults (Loader), the remote
// config (JsonDataScript) and the cloud profile (LambdaScript), the last two against the server
// stand-in started here on a free loopback port and named to the game by its settings.
using System;
using System.IO;
using CarromServer;
using UnityEngine;
using Xunit;

namespace CarromTests
{
    public class LaunchTests : IDisposable
    {
        static readonly string[] Settings = { "CARROM_HOSTS", "CARROM_LINK_SAVEALL", "CARROM_DEVICE_ID" };
        readonly string[] kept = Array.ConvertAll(Settings, Environment.GetEnvironmentVariable);
        GameServer server;

        public LaunchTests()
        {
            foreach (var name in Settings) Environment.SetEnvironmentVariable(name, null);
        }

        public void Dispose()
        {
            server?.Dispose();
            for (int i = 0; i < Settings.Length; i++) Environment.SetEnvironmentVariable(Settings[i], kept[i]);
        }

        /// <summary>Starts the server on these settings and points the game's hosts at it.</summary>
        void Serve(string settings = "{}")
        {
            var file = Path.Combine(Path.GetTempPath(), "carrom-tests", "server-" + Environment.ProcessId + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, settings.Replace('\'', '"'));
            server = new GameServer(0, file);
            Environment.SetEnvironmentVariable("CARROM_HOSTS", "carrom-api.example=127.0.0.1:" + server.Port);
            Environment.SetEnvironmentVariable("CARROM_LINK_SAVEALL", "http://carrom-api.example/saveAll");
        }

        [Fact]
        public void FirstLaunchWritesTheDefaultsAndASecondKeepsThem()
        {
            Play.Start();
            Assert.Equal(1, PlayerPrefs.GetInt("INAD"));
            Assert.Equal(("Player 1", "Player 2"), (PlayerPrefs.GetString("Player1Name"), PlayerPrefs.GetString("Player2Name")));
            Assert.Equal(("5000", "5000"), (PlayerPrefs.GetString("Player1Coins"), PlayerPrefs.GetString("Player2Coins")));
            Assert.Equal((1, 1), (PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("Music")));
            Assert.Equal(("", ""), (GameManager.Instance.ReceivedHash, GameManager.Instance.ReceivedSign));
            PlayerPrefs.SetString("Player1Name", "Asha");
            PlayerPrefs.SetString("Player1Coins", "7300");
            PlayerPrefs.Save();

            Play.Start(keepPrefs: true);
            Assert.Equal(2, PlayerPrefs.GetInt("INAD"));
            Assert.Equal(("Asha", "7300"), (PlayerPrefs.GetString("Player1Name"), PlayerPrefs.GetString("Player1Coins")));
        }

        [Fact]
        public void ConfigReplyLandsInPrefsAndGameManager()
        {
            Serve("{'cur_ver':'1.1','interstitial_queue':3,'rewarded_Video_Max':400,'spin_timer':0.5,'Video_available_min':4,'Video_available_max':4,'Interstitial_Slots':[2,4,7],'VideoAD_Slots':[1,3]}");
            Play.Start();
            Assert.Equal((3, 400, 0.5f), (PlayerPrefs.GetInt("AdValue"), PlayerPrefs.GetInt("AdMaxValue"), PlayerPrefs.GetFloat("SPIN_TIMER_NEW")));
            Assert.Equal((4, 4), (PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE"), PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE")));
            Assert.Equal(new[] { 2, 4, 7 }, GameManager.Instance.Interstitial_Slots);
            Assert.Equal(new[] { 1, 3 }, GameManager.Instance.VideoAD_Slots);
            Assert.True(ThirdParty.Instance.is_updateAvailable);
        }

        [Theory]
        [InlineData("1.0")]
        [InlineData("0.9")]
        public void NoUpdateUnlessTheServersVersionIsNewer(string curVer)
        {
            Serve("{'cur_ver':'" + curVer + "'}");
            Play.Start();
            Assert.False(ThirdParty.Instance.is_updateAvailable);
        }

        [Fact]
        public void WithoutTheServerEachPlayerGetsTwoToFiveVideos()
        {
            var game = Play.Start();
            Assert.InRange(PlayerPrefs.GetInt("P1_VIDEO_AVAILABLE"), 2, 5);
            Assert.InRange(PlayerPrefs.GetInt("P2_VIDEO_AVAILABLE"), 2, 5);
            game.Do("wait 3.1");
            Assert.Equal("IntroScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void SavedProfileComesBackOnANewInstall()
        {
            Serve();
            Environment.SetEnvironmentVariable("CARROM_DEVICE_ID", "launch-test-" + Guid.NewGuid().ToString("N"));
            Play.ToMenu();                                  // the menu's getUser: an unknown did, the defaults are saved
            Assert.Equal(1, PlayerPrefs.GetInt("ONCE"));
            PlayerPrefs.SetString("Player2Name", "Ravi");
            PlayerPrefs.SetString("Player2Coins", "12500");
            PlayerPrefs.SetInt("COMP_P1FREESTYLE_WIN_COUNT", 4);
            PlayerPrefs.Save();
            Play.Start(keepPrefs: true).Do("wait 3.1");     // the next launch saves the profile again

            Play.ToMenu();                                  // a new install on the same device
            Assert.Equal(("Ravi", "12500"), (PlayerPrefs.GetString("Player2Name"), PlayerPrefs.GetString("Player2Coins")));
            Assert.Equal(4, PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT"));
            PlayerPrefs.SetString("Player2Name", "Zed");
            PlayerPrefs.Save();
            Play.Start(keepPrefs: true).Do("wait 3.1");     // restored once: the server no longer overwrites
            Assert.Equal("Zed", PlayerPrefs.GetString("Player2Name"));
        }
    }
}
