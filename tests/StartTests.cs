using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace CarromTests
{
    public class StartTests
    {
        [Fact]
        public void SplashGoesOnToTheMenuAfterThreeSeconds()
        {
            var game = Play.Start();
            game.Do("wait 2.9");
            Assert.Equal("Loader", SceneManager.GetActiveScene().name);
            game.Do("wait 0.2");
            Assert.Equal("IntroScene", SceneManager.GetActiveScene().name);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void CoinsKeptAsStringsConvertToNumbers()
        {
            Play.Start();
            Assert.Equal(5000, GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")));
            Assert.Equal(0, GameManager.Instance.Conversion_Of_String_To_Double(""));
        }
    }
}
