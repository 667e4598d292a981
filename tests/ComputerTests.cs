// The computer's turn: after the player's shot, SetStrikerToInitial has each piece pick
// its pocket (Coin.DirectionToNetSelection), CheckStrikerPosition places the striker on a free
// baseline spot with a clear path, ComputerForce (or its last option) aims and CompStrikerForce
// shoots. Game time runs 1.5x in GameScene: the shot comes 4 s after the player's release.
using System.Linq;
using CarromExample;
using UnityEngine;
using Xunit;

namespace CarromTests
{
    public class ComputerTests
    {
        static GameController Gc => GameController.Instance;
        static readonly float[] Spots = { 0, 0.8f, -0.8f, 1.6f, -1.6f, 2.4f, -2.4f, 3.2f, -3.2f };

        /// <summary>A game vs the computer as the menu starts it, the player to shoot.</summary>
        static Game Table(bool blackAndWhite = false, string toss = "Head") => Play.Table("GameScene", blackAndWhite, toss);
        static void Shoot(Game game, params string[] pocketed) => Play.Shoot(game, pocketed);

        /// <summary>Where the pieces lie when the player's shot is over: the ones named, at (x, z); the rest off the table.</summary>
        static void Lay(params (string piece, float x, float z)[] pieces)
        {
            foreach (var coin in Gc.TokenList)
            {
                var at = pieces.FirstOrDefault(p => p.piece == coin.name);
                coin.SetActive(at.piece != null);
                if (at.piece != null) coin.transform.position = new Vector3(at.x, Gc.Coin_YPos, at.z);
            }
        }

        static Rigidbody Body => Gc.Striker.GetComponent<Rigidbody>();
        static float Force => Body.velocity.magnitude * Body.mass / Time.fixedDeltaTime;

        /// <summary>The piece the computer's shot heads for: the first one its line meets.</summary>
        static string Target()
        {
            var s = Gc.Striker.transform.position;
            Physics.SphereCast(new Vector3(s.x, Gc.Coin_YPos, s.z), Gc.Striker_Diameter / 2, Body.velocity, out var hit, Mathf.Infinity, ~(1 << 9));
            return hit.collider?.name;
        }

        [Fact]
        public void AfterThePlayersMissTheComputerPlacesAimsAndShootsAndKeepsTheTurnWithAPiece()
        {
            var game = Table();
            Shoot(game);
            var log = new System.Collections.Generic.List<string>();
            var console = Debug.sink;
            Debug.sink = log.Add;
            try { game.Do("wait 4.5"); }
            finally { Debug.sink = console; }
            Assert.Empty(Engine.Exceptions);
            Assert.Equal(1, Gc.PlayerTurn);
            Assert.Equal(3.841f, Gc.Striker.transform.position.z, 3);
            Assert.Contains(Spots, x => Mathf.Abs(x - Gc.Striker.transform.position.x) < 0.01f);
            Assert.True(Force > 100);
            var piece = Target();
            Assert.StartsWith("Coin_", piece);
            Assert.Contains(log, line => line.StartsWith("Computer's shot: spot x") && line.EndsWith("the line meets " + piece));
            Assert.False(Gc.CheckOuterBoardTouchCondition);
            Assert.Equal(0.5f, Gc.TokenList[0].GetComponent<MeshCollider>().material.bounciness);
            Assert.Equal(0.1f, Gc.Striker.GetComponent<MeshCollider>().material.dynamicFriction);
            game.Do("pocket " + piece + " Net2");
            game.Do("wait 4");
            Assert.Equal(new[] { piece }, Gc.RemovedPlayer2TokenList.Select(c => c.name));
            Assert.Equal(1, Gc.PlayerTurn);
            Assert.True(Force > 100);
        }

        [Theory]
        [InlineData(false, "Coin_Black5 Coin_White5", "Coin_White5")]
        [InlineData(true, "Coin_Black5", "Coin_Black5")]
        public void ItTakesTheThinnestCutButInBlackAndWhiteOnlyItsOwnColour(bool blackAndWhite, string candidates, string chosen)
        {
            var game = Table(blackAndWhite, "Head");
            Shoot(game);
            Lay(("Coin_White5", -2, 1), ("Coin_Black5", 0, 0));
            game.Do("wait 3.5");
            Assert.Equal(candidates, string.Join(" ", Gc.SelectedCoins1.Select(c => c.StructCoin.name).Distinct().OrderBy(n => n)));
            game.Do("wait 1");
            Assert.Equal(chosen, Target());
        }

        [Fact]
        public void ABlockedSpotIsSkipped()
        {
            var game = Table(true, "Head");
            Shoot(game);
            Lay(("Coin_Black5", 0, 0));
            game.Do("wait 4.5");
            Assert.Equal(3.2f, Gc.Striker.transform.position.x, 2);

            game = Table(true, "Head");
            Shoot(game);
            Lay(("Coin_Black5", 0, 0), ("Coin_White1", 3.2f, 3.841f));
            game.Do("wait 3.5");
            Assert.DoesNotContain(Gc.SelectedCoins1, c => c.StructStrikerPosition == 3.2f);
            game.Do("wait 1");
            Assert.Equal(2.4f, Gc.Striker.transform.position.x, 2);
            Assert.Equal("Coin_Black5", Target());
        }

        [Fact]
        public void WithOnlyTheQueenAndOnePieceLeftTheLastOptionShootsAtTheQueen()
        {
            var game = Table(true, "Head");
            Shoot(game, Enumerable.Range(1, 8).Select(i => "Coin_Black" + i).ToArray());
            game.Do("wait 3.5");
            Assert.Equal(1, Gc.PlayerTurn);
            Assert.Empty(Gc.SelectedCoins1);
            game.Do("wait 2");
            Assert.Empty(Engine.Exceptions);
            var s = Gc.Striker.transform.position;
            var queen = Gc.CoinGroup_Coin_Queen.transform.position;
            Assert.Equal(Mathf.Atan2(queen.z - s.z, queen.x - s.x), Mathf.Atan2(Body.velocity.z, Body.velocity.x), 2);
            Assert.Empty(Physics.OverlapSphere(new Vector3(s.x, Gc.StrikerPos, s.z), Gc.Striker_Diameter / 2, ~(1 << 9)));
        }

        [Fact]
        public void WithItsLastPieceBarredByTheQueenItStillShoots()
        {
            var game = Table(true, "Head");
            Shoot(game, "Coin_Queen", "Coin_White1");
            game.Do("wait 3");
            Shoot(game, Enumerable.Range(1, 8).Select(i => "Coin_Black" + i).ToArray());
            game.Do("wait 5.5");
            Assert.Empty(Engine.Exceptions);
            Assert.Equal(1, Gc.PlayerTurn);
            Assert.True(Force > 100);
        }

        [Fact]
        public void TheForceGrowsWithTheShotsLength()
        {
            // Two straight shots: along the baseline into the top right pocket (7.6 long, the piece
            // 3.8 away), and down the right side into the bottom right pocket (8.3 long, the piece 6.6 away).
            var game = Table();
            Shoot(game);
            Lay(("Coin_White5", 0.575f, 4.0955f));
            game.Do("wait 4.5");
            Assert.Equal(-3.2f, Gc.Striker.transform.position.x, 2);
            float near = Force;

            game = Table();
            Shoot(game);
            Lay(("Coin_White5", 4.12f, -2.7118f));
            game.Do("wait 4.5");
            Assert.Equal(3.2f, Gc.Striker.transform.position.x, 2);
            Assert.True(Force > near);
            Assert.Equal(8.27f / 7.57f, Force / near, 1);
        }
    }
}
