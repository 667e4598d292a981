// Playing a game: the table as Start lays it out, the player's shot, pieces in the
// pockets, and the rules SetStrikerToInitial applies at the end of each turn.
using System.Linq;
using CarromExample;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace CarromTests
{
    public class GameTests
    {
        static Game Table(string scene = "LocalModeScene", bool blackAndWhite = false, string toss = "Head") => Play.Table(scene, blackAndWhite, toss);

        /// <summary>A shot, the pieces it pockets, and the 3 s until the turn's rules.</summary>
        static void Shoot(Game game, params string[] pocketed)
        {
            Play.Shoot(game, pocketed);
            game.Do("wait 3");
        }

        static GameController Gc => GameController.Instance;
        static string[] Took(int player) => (player == 1 ? Gc.RemovedPlayer1TokenList : Gc.RemovedPlayer2TokenList).Select(c => c.name).ToArray();
        static string[] Range(string colour, int from, int to) => Enumerable.Range(from, to - from + 1).Select(i => "Coin_" + colour + i).ToArray();

        [Theory]
        [InlineData("LocalModeScene", "Head", 0, -3.841f)]
        [InlineData("GameScene", "Tail", 1, 3.841f)]
        public void StartLaysOutThePiecesAndGivesTheFirstTurnByTheToss(string scene, string toss, int turn, float z)
        {
            var game = Table(scene, false, toss);
            Assert.Empty(Engine.Exceptions);
            Assert.Equal(19, Gc.CoinGroup.transform.childCount);
            var white5 = Gc.CoinGroup_Coin_White5.transform.position;
            Assert.Equal(2 * 0.5151281f, new Vector2(white5.x, white5.z).magnitude, 3);
            Assert.Equal(turn, Gc.PlayerTurn);
            Assert.Equal(z, Gc.Striker.transform.position.z, 3);
            Assert.Contains("ScorePanel_P2Name: " + (scene == "GameScene" ? "Computer" : "Player 2"), game.Do("screen"));
        }

        [Fact]
        public void TheMenuStartsATwoPlayerGameThroughTheHelpScene()
        {
            var game = Play.ToMenu();
            foreach (var line in new[] { "click ButtonHandler.OnClickLocalMode", "click ButtonHandler.OnClickFreestyle", "click ButtonHandler.OnClickOK", "wait 1.5",
                "click ButtonHandler.TossResultInLocal", "click ButtonHandler.OnClickHelp", "wait 0.6", "click HelpController.LoadScene", "wait 1" })
                game.Do(line);
            Assert.Equal("LocalModeScene", SceneManager.GetActiveScene().name);
            Assert.Empty(Engine.Exceptions);
            Assert.Contains("P1PatchName: Player " + (PlayerPrefs.GetInt("LocalTurn") + 1), game.Do("screen"));
        }

        [Fact]
        public void APlayerDragsTheStrikerAimsAndShoots()
        {
            var game = Table();
            game.Do("down 540 1200");
            game.Do("up 540 1200");
            foreach (var line in new[] { "down 540 632", "drag 600 632", "up 600 632" }) game.Do(line);
            Assert.Equal(0.625f, Gc.Striker.transform.position.x, 2);
            game.Do("down 700 1200");
            Assert.True(Gc.Aimer1.activeSelf);
            game.Do("up 700 1200");
            foreach (var line in new[] { "press Power_Slider", "slider Power_Slider 800", "release" }) game.Do(line);
            Assert.True(Gc.Striker.GetComponent<Rigidbody>().velocity.magnitude > 10);
            Assert.True(Gc.IsInvoking("SetStrikerToInitial"));
            game.Do("wait 3");
            Assert.Equal(1, Gc.PlayerTurn);
            Assert.Equal(3.841f, Gc.Striker.transform.position.z, 3);
        }

        [Fact]
        public void APocketedPieceGoesToTheShootersListAndTheStrikerIsAFoul()
        {
            var game = Table();
            game.Do("pocket Coin_White1 Net1");
            game.Do("pocket Coin_Queen Net2");
            game.Do("pocket Striker Net3");
            Assert.Equal(new[] { "Coin_White1", "Coin_Queen" }, Took(1));
            Assert.Equal(Gc.GameBg.transform, Gc.CoinGroup_Coin_White1.transform.parent);
            Assert.True(Gc.Queen_Done);
            Assert.Equal(0, GameManager.Instance.QueenPlayerNumber);
            Assert.True(Gc.StrikerTouch);
            Assert.False(Gc.Striker.activeSelf);
        }

        [Theory]
        [InlineData("Carpet")]
        [InlineData("Border")]
        public void APieceOffTheBoardComesBackNextToThePieces(string landed)
        {
            var game = Table();
            game.Do("hit Coin_Black5 " + landed);
            var pos = Gc.CoinGroup_Coin_Black5.transform.position;
            Assert.True(new Vector2(pos.x, pos.z).magnitude < 3 * Gc.Coin_Diameter);
            Assert.Equal(Gc.Coin_YPos, pos.y, 3);
        }

        [Theory]
        [InlineData(new string[0], 1, 0)]
        [InlineData(new[] { "Coin_White1" }, 0, 2)]
        [InlineData(new[] { "Coin_Black1" }, 0, 1)]
        [InlineData(new[] { "Coin_White1", "Coin_Black1" }, 0, 3)]
        public void FreestyleOwnPieceKeepsTheTurnAndScoresWhiteTwoBlackOne(string[] pocketed, int turn, int score)
        {
            var game = Table();
            Shoot(game, pocketed);
            Assert.Equal(turn, Gc.PlayerTurn);
            Assert.Equal(score, GameManager.Instance.Player1Score);
            Assert.Contains("ScorePanel_P1Points: " + score, game.Do("screen"));
        }

        [Fact]
        public void AStrikerFoulReturnsAPieceOrOwesOneAndThePieceIsRepaidLater()
        {
            var game = Table();
            Shoot(game, "Coin_White1");
            Shoot(game, "Striker");
            Assert.Empty(Took(1));
            Assert.Equal(Gc.CoinGroup.transform, Gc.CoinGroup_Coin_White1.transform.parent);
            Assert.Equal(1, Gc.PlayerTurn);
            Shoot(game, "Striker");
            Assert.Equal(1, Gc.Player2owedCoins);
            Assert.Equal(0, Gc.PlayerTurn);
            Shoot(game);
            Shoot(game, "Coin_Black2");
            Assert.Empty(Took(2));
            Assert.Equal(0, Gc.Player2owedCoins);
        }

        [Fact]
        public void TheQueenCoveredScoresThreeAndUncoveredGoesBack()
        {
            var game = Table();
            Shoot(game, "Coin_White1");
            Shoot(game, "Coin_Queen");
            Assert.Equal(0, Gc.PlayerTurn);
            Shoot(game, "Coin_White2");
            Assert.Equal(2, GameManager.Instance.QueenPlayerNumber);
            Assert.Equal(7, GameManager.Instance.Player1Score);

            game = Table();
            Shoot(game, "Coin_White1");
            Shoot(game, "Coin_Queen");
            Shoot(game);
            Assert.Equal(Gc.CoinGroup.transform, Gc.CoinGroup_Coin_Queen.transform.parent);
            Assert.Equal(new[] { "Coin_White1" }, Took(1));
            Assert.Equal(1, Gc.PlayerTurn);
        }

        [Theory]
        [InlineData("Head", "Coin_White1", 1, 0)]
        [InlineData("Head", "Coin_Black1", 2, 1)]
        public void BlackAndWhiteCountsThePieceForItsColourOwner(string toss, string piece, int owner, int turnAfter)
        {
            var game = Table("LocalModeScene", true, toss);
            Shoot(game, piece);
            Assert.Equal(new[] { piece }, Took(owner));
            Assert.Equal(turnAfter, Gc.PlayerTurn);
            Assert.Equal(1, owner == 1 ? GameManager.Instance.Player1Score : GameManager.Instance.Player2Score);
        }

        [Fact]
        public void FreestyleGameEndsWhenAllPiecesAreTakenAndTheWinnerIsSaved()
        {
            var game = Table();
            Shoot(game, new[] { "Coin_Queen", "Coin_White1" }.Concat(Range("White", 2, 9)).Concat(Range("Black", 1, 9)).ToArray());
            Assert.Equal("GameOverScene", SceneManager.GetActiveScene().name);
            Assert.Equal("Player 1 Wins", PlayerPrefs.GetString("GameOverName"));
            Assert.Equal(1, PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT"));
            Assert.Equal(9, PlayerPrefs.GetInt("P1WhiteCoins"));
            Assert.Equal(1, PlayerPrefs.GetInt("P1QueenCoins"));
        }

        [Fact]
        public void FreestyleLastPieceTakenWithTheQueenOnTheBoardLoses()
        {
            var game = Table();
            Shoot(game, Range("White", 1, 9).Concat(Range("Black", 1, 9)).ToArray());
            Assert.Equal("GameOverScene", SceneManager.GetActiveScene().name);
            Assert.Equal("Player 2", PlayerPrefs.GetString("Winner"));
            Assert.Equal("Player 2 Wins", PlayerPrefs.GetString("GameOverName"));
        }

        [Fact]
        public void FreestyleEqualScoresAreATie()
        {
            var game = Table();
            Shoot(game, new[] { "Coin_Queen" }.Concat(Range("White", 1, 4)).Concat(Range("Black", 1, 4)).ToArray());
            Shoot(game);
            Shoot(game, Range("White", 5, 9).Concat(Range("Black", 5, 9)).ToArray());
            Assert.Equal("Game Tie", PlayerPrefs.GetString("GameOverName"));
            Assert.Equal(1, PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT"));
        }

        [Fact]
        public void BlackAndWhiteEndsWhenAPlayerHasTakenAllTheirPiecesAndTheQueen()
        {
            var game = Table("LocalModeScene", true);
            Shoot(game, new[] { "Coin_Queen" }.Concat(Range("White", 1, 9)).ToArray());
            Assert.Equal("GameOverScene", SceneManager.GetActiveScene().name);
            Assert.Equal("Player 1", PlayerPrefs.GetString("Winner"));
        }

        /// <summary>A finger down and up on the striker where the screen shows it.</summary>
        static void TapStriker(Game game)
        {
            var at = Camera.main.WorldToScreenPoint(Gc.Striker.transform.position);
            game.Do("down " + at.x + " " + at.y);
            game.Do("up " + at.x + " " + at.y);
        }

        [Fact]
        public void ATapOnTheStrikerWhileItRunsOrInTheComputersTurnLeavesItWhereItIs()
        {
            var game = Table();
            Play.Shoot(game);
            Gc.Striker.transform.position = new Vector3(2, Gc.StrikerPos, 1);
            Gc.CoinGroup_Coin_White5.transform.position = new Vector3(2.5f, Gc.Coin_YPos, 1);
            TapStriker(game);
            Assert.Equal(1, Gc.Striker.transform.position.z, 3);

            game = Table("GameScene");
            Play.Shoot(game);
            game.Do("wait 3.5");
            var spot = Gc.Striker.transform.position;
            Gc.CoinGroup_Coin_White5.transform.position = new Vector3(spot.x + 0.5f, Gc.Coin_YPos, spot.z);
            TapStriker(game);
            Assert.Equal(spot.x, Gc.Striker.transform.position.x, 3);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void WithEverySpotOnTheBaselineTakenTheNextTurnStillStarts()
        {
            var game = Table();
            Play.Shoot(game);
            for (int i = 0; i < 14; i++)
                Gc.TokenList[i].transform.position = new Vector3(-3.3f + 0.5f * i, Gc.Coin_YPos, 3.841f);
            game.Do("wait 3");
            Assert.Empty(Engine.Exceptions);
            Assert.Equal(1, Gc.PlayerTurn);
            Assert.Equal(3.841f, Gc.Striker.transform.position.z, 3);
        }

        [Fact]
        public void TwoFingersTiltTheCameraBetween40And90Degrees()
        {
            var game = Table();
            float start = Camera.main.transform.eulerAngles.x;
            game.Do("down 400 900 700 900");
            game.Do("drag 400 850 700 850");
            Assert.Equal(start + 20, Camera.main.transform.eulerAngles.x, 2);
            game.Do("drag 400 700 700 700");
            Assert.Equal(90, Camera.main.transform.eulerAngles.x, 2);
            Assert.False(Gc.Striker_Direction.activeSelf);
        }

        [Fact]
        public void InTheGameTheSettingsButtonOpensAndClosesTheSettings()
        {
            var game = Table();
            game.Do("click ButtonHandler.OnClickSettings");
            game.Do("wait 0.5");
            Assert.Contains("SettingPanel", game.Do("screen").Split('\n')[1]);
            game.Do("click ButtonHandler.OnClickSettings");
            game.Do("wait 0.5");
            Assert.DoesNotContain("SettingPanel", game.Do("screen").Split('\n')[1]);
        }
    }
}
