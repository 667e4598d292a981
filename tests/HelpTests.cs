using CarromExample;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace CarromTests
{
    public class HelpTests
    {
        static void Do(Game game, params string[] lines) { foreach (var line in lines) game.Do(line); }

        [Fact]
        public void EachTutorialStepLeadsToTheNext()
        {
            var game = Play.ToMenu();
            Do(game, "click ButtonHandler.OnClickHelp", "wait 0.6");
            Assert.Contains("Drag red point to green point", Game.Screen());

            Do(game, "down 740 960", "drag 693 831", "up 693 831", "hit GO_BoardArrowColider GO_BoardArrowTrigerPont", "wait 1");
            Assert.Equal(40, HelpController.Instance.CoinHolder.transform.eulerAngles.y, 0.5);
            Assert.Contains("Tap and drag striker to green point", Game.Screen());

            Do(game, "down 540 595", "drag 700 595", "up 700 595", "hit Striker strikerPont", "wait 1.5");
            Assert.Equal(1.67, HelpController.Instance.Striker.transform.position.x, 0.01);
            Assert.Contains("Drag trajectory line to green point", Game.Screen());

            Do(game, "down 700 895", "drag 893 825", "up 893 825", "wait 1.5");
            Assert.Equal(40, HelpController.Instance.Striker.transform.eulerAngles.y, 0.5);
            Assert.Contains("Drag power to green point", Game.Screen());

            // Frames as "wait" runs them; the board tilts to 45 degrees and back, never past straight down (the pitch would read back folded, turned 180).
            void Frames(int count) { for (int frame = 0; frame < count; frame++) { Engine.Frame(); Assert.Equal(0, Camera.main.transform.eulerAngles.y); } }
            Do(game, "slider MainSlider 1800");
            Frames(175);
            Assert.NotEqual(Vector3.zero, HelpController.Instance.striker.velocity);
            Assert.Contains("Drag with two fingers", Game.Screen());

            Frames(400);
            Assert.Contains("panels: StartGamePanel", Game.Screen());
            Assert.Equal(90, Camera.main.transform.eulerAngles.x, 0.5);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData("OnClickVsComputer", "GameScene", "4900", "5000")]
        [InlineData("OnClickLocalMode", "LocalModeScene", "4900", "4900")]
        [InlineData(null, "IntroScene", "5000", "5000")]
        public void StartingFromTheTutorialTakesTheStakeOfTheChosenMode(string mode, string scene, string player1Coins, string player2Coins)
        {
            var game = Play.ToMenu();
            if (mode != null) game.Do("click ButtonHandler." + mode);
            Do(game, "click ButtonHandler.OnClickHelp", "click HelpController.LoadScene");
            Assert.Equal(100, PlayerPrefs.GetInt("TableAMT"));
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            Assert.Equal(player1Coins, PlayerPrefs.GetString("Player1Coins"));
            Assert.Equal(player2Coins, PlayerPrefs.GetString("Player2Coins"));
        }
    }
}
