using System;
using System.Collections.Generic;
using CarromExample;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace CarromTests
{
    public class GameOverTests
    {
        /// <summary>A game vs the computer for 100 coins (stake taken, 4900 left) ends with the prefs
        /// GameController.GameOverCondition / GameOverCount write; the game-over scene opens. Returns the log.</summary>
        static List<string> Finish(string gameOverName, Action more = null)
        {
            var game = Play.ToMenu();
            GameManager.Instance.b_VsComputer = true;
            GameManager.Instance.b_Freestyle = true;
            PlayerPrefs.SetInt("TableAMT", 100);
            PlayerPrefs.SetString("Player1Coins", "4900");
            PlayerPrefs.SetString("GameOverName", gameOverName);
            more?.Invoke();
            var log = new List<string>();
            var console = Debug.sink;
            Debug.sink = log.Add;
            try { Engine.LoadSceneNow("GameOverScene"); game.Do("wait 0.5"); }
            finally { Debug.sink = console; }
            Assert.Empty(Engine.Exceptions);
            return log;
        }

        static string Cell(params int[] path)
        {
            var t = GameOverScript.Instance.GameoverPanel.transform;
            foreach (var i in path) t = t.GetChild(i);
            return t.GetComponent<Text>().text;
        }

        [Theory]
        [InlineData(true, 2, "20", "10")]       // Freestyle: white x2 + black + queen x3, the queen covered
        [InlineData(true, 3, "17", "10")]       // the queen not covered: not counted
        [InlineData(false, 2, "9", "4")]        // Black & White, toss Head (the player has white): own colour + queen x3
        public void ShowsTheResultAndTheTableOfPiecesAndPoints(bool freestyle, int queenPlayerNumber, string p1Points, string p2Points)
        {
            Finish("Player 1 Wins", () =>
            {
                GameManager.Instance.b_Freestyle = freestyle;
                GameManager.Instance.b_BlackandWhite = !freestyle;
                GameManager.Instance.String_Toss = "Head";
                GameManager.Instance.QueenPlayerNumber = queenPlayerNumber;
                GameManager.Instance.GameOverSentence = "Computer loses the game by finishing all coins without queen.";
                foreach (var (key, n) in new[] { ("P1WhiteCoins", 6), ("P1BlackCoins", 5), ("P1QueenCoins", 1), ("P2WhiteCoins", 3), ("P2BlackCoins", 4), ("P2QueenCoins", 0) })
                    PlayerPrefs.SetInt(key, n);
            });
            Assert.Contains("txt_GameOver: Player 1 Wins 200 Coins", Game.Screen());
            Assert.Equal("Computer loses the game by finishing all coins without queen.", Cell(1));
            Assert.Equal(new[] { "5", "6", queenPlayerNumber == 2 ? "1" : "0", p1Points }, new[] { Cell(4, 6), Cell(4, 7), Cell(4, 8), Cell(4, 9) });
            Assert.Equal(new[] { "4", "3", "0", p2Points }, new[] { Cell(4, 10), Cell(4, 11), Cell(4, 12), Cell(4, 13) });
        }

        [Theory]
        [InlineData(true, true, "COMP_P1FREESTYLE", 9, "[PlayGames] ReportScore LEADERBOARD_FREESTYLE_ID 4")]
        [InlineData(true, false, "COMP_P1B&W", 10, "[PlayGames] ReportScore LEADERBOARD_BW_ID 4")]
        [InlineData(false, true, "LOCAL_P1FREESTYLE", 11, null)]
        [InlineData(false, false, "LOCAL_P1B&W", 13, null)]
        public void ShowsTheStatisticsOfTheMode(bool vsComputer, bool freestyle, string counter, int panel, string reported)
        {
            var log = Finish("Player 1 Wins", () =>
            {
                GameManager.Instance.b_VsComputer = vsComputer;
                GameManager.Instance.b_LocalMode = !vsComputer;
                GameManager.Instance.b_Freestyle = freestyle;
                GameManager.Instance.b_BlackandWhite = !freestyle;
                PlayerPrefs.SetInt(counter + "_WIN_COUNT", 4);
                PlayerPrefs.SetInt(counter + "_LOSE_COUNT", 2);
            });
            int first = freestyle ? 3 : 2;
            Assert.Equal(new[] { "4", "2" }, new[] { Cell(panel, first), Cell(panel, first + 1) });
            Assert.Contains(vsComputer ? "GameoverPanel/6: Player 1 Statistics" : "GameoverPanel/8: Player 2 Statistics", Game.Screen());
            if (reported != null) Assert.Contains(log, l => l.StartsWith(reported));
        }

        [Theory]
        [InlineData("Player 1 Wins", "Player 1 Wins 200 Coins", "5100")]
        [InlineData("Player 1 Lose", "Player 1 Lost 100 Coins", "4900")]
        [InlineData("Game Tie", "Game Tie", "5000")]
        public void PaysTheCoinsWonOrRefundsATie(string gameOverName, string shown, string coins)
        {
            Finish(gameOverName);
            Assert.Contains("txt_GameOver: " + shown + "\n", Game.Screen() + "\n");
            Assert.Equal(coins, PlayerPrefs.GetString("Player1Coins"));
            Assert.Equal(gameOverName.EndsWith("Wins"), Sound_handler.Instance.WinSound.isPlaying);
            Assert.Equal(gameOverName.EndsWith("Lose"), Sound_handler.Instance.LoseSound.isPlaying);
        }

        [Theory]
        [InlineData("COMP_P1FREESTYLE_WIN_COUNT", 10, "ACHIEVEMENT_FREESTYLE_10_WINS_ID")]
        [InlineData("COMP_P2B&W_WIN_COUNT", 10, "ACHIEVEMENT_BW_10_WINS_ID")]
        [InlineData("COMP_P1FREESTYLE_WIN_COUNT", 9, null)]
        public void ReportsTheAchievementAtTenWins(string counter, int wins, string achievement)
        {
            var log = Finish("Player 1 Wins", () => PlayerPrefs.SetInt(counter, wins));
            var unlocked = log.FindAll(l => l.StartsWith("[PlayGames] UnlockAchievement ")).ConvertAll(l => l.Split(' ')[2]);
            Assert.Equal(achievement == null ? new List<string>() : new List<string> { achievement }, unlocked);
        }

        [Theory]
        [InlineData(2, "Player 1 Wins", false, true)]       // the third game, won: rate-us
        [InlineData(2, "Player 1 Lose", false, false)]      // the third game, lost
        [InlineData(1, "Player 1 Wins", false, false)]      // the second game
        [InlineData(5, "Player 2 Wins", true, true)]        // the sixth game, two players
        public void AsksToRateEveryRateusFrequencyGames(int gamesBefore, string gameOverName, bool localMode, bool rateUs)
        {
            Finish(gameOverName, () =>
            {
                GameManager.Instance.b_LocalMode = localMode;
                GameManager.Instance.b_VsComputer = !localMode;
                PlayerPrefs.SetInt("GameOverCount", gamesBefore);
            });
            Assert.Equal(3, PlayerPrefs.GetInt("rateusFrequency"));
            Assert.Equal(gamesBefore + 1, PlayerPrefs.GetInt("GameOverCount"));
            var panels = Game.Screen().Split('\n')[1];
            Assert.Equal(rateUs, panels.Contains("RateNowPanel"));
            Assert.Equal(!rateUs, panels.Contains("GameoverPanel"));
        }

        [Fact]
        public void HomeGoesBackToTheMenuWhereTheNextGameStarts()
        {
            var game = Play.Table("LocalModeScene", true);
            Play.Shoot(game, "Coin_Queen", "Coin_White1", "Coin_White2", "Coin_White3", "Coin_White4", "Coin_White5", "Coin_White6", "Coin_White7", "Coin_White8", "Coin_White9");
            foreach (var line in new[] { "wait 3", "click GameOverScript.OnClickHome", "wait 1" }) game.Do(line);
            Assert.Equal("IntroScene", SceneManager.GetActiveScene().name);
            foreach (var line in new[] { "click ButtonHandler.OnClickLocalMode", "click ButtonHandler.OnClickHelp", "wait 0.6", "click HelpController.LoadScene", "wait 1" }) game.Do(line);
            Assert.Equal("LocalModeScene", SceneManager.GetActiveScene().name);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData("OnClickRateNow", 1)]       // rated: never asked again
        [InlineData("OnClickRateLater", 0)]     // asked again on the sixth game
        public void TheRateUsAnswersShowTheResult(string answer, int rated)
        {
            Finish("Player 1 Wins", () => PlayerPrefs.SetInt("GameOverCount", 2));
            var game = new Game();
            game.Do("click GameOverScript." + answer);
            game.Do("wait 0.5");
            Assert.Equal(rated, PlayerPrefs.GetInt("IsRateNowDone"));
            Assert.Equal(Vector3.zero, GameOverScript.Instance.RateNowPanel.transform.localScale);
            Assert.Equal(0.7f, GameOverScript.Instance.GameoverPanel.transform.localScale.x);
            for (int i = 0; i < 3; i++) { Engine.LoadSceneNow("GameOverScene"); game.Do("wait 0.5"); }
            Assert.Equal(rated == 0, Game.Screen().Split('\n')[1].Contains("RateNowPanel"));
        }
    }
}
