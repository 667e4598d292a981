using System.Linq;
using CarromExample;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace CarromTests
{
    public class ComputerTests
    {
        readonly ITestOutputHelper output;
        public ComputerTests(ITestOutputHelper o) { output = o; }
        static GameController Gc => GameController.Instance;

        [Theory]
        [InlineData(3.2f, 2.5f)]
        [InlineData(3.2f, -2.5f)]
        [InlineData(0f, 2.5f)]
        [InlineData(0f, 0f)]
        [InlineData(0f, -2.5f)]
        [InlineData(-2f, 1f)]
        [InlineData(-2f, -2f)]
        public void Probe(float x, float z)
        {
            var game = Play.ToMenu();
            var gm = GameManager.Instance;
            gm.b_VsComputer = true; gm.b_LocalMode = false; gm.b_Freestyle = true; gm.b_BlackandWhite = false; gm.String_Toss = "Head";
            Engine.LoadSceneNow("GameScene");
            game.Do("wait 1.1"); string sb0;
            foreach (var c in Gc.TokenList) c.SetActive(c.name == "Coin_White5");
            Gc.CoinGroup_Coin_White5.transform.position = new Vector3(x, Gc.Coin_YPos, z);
            foreach (var line in new[] { "down 540 1200", "up 540 1200", "press Power_Slider", "slider Power_Slider 800", "release" }) game.Do(line);
            sb0 = Gc.CoinGroup_Coin_White5.transform.position.ToString(); game.Do("wait 3");
            var sb = new System.Text.StringBuilder(); sb.AppendLine("before " + sb0);
            for (int f = 0; f < 40; f++)
            {
                game.Do("wait 0.1");
                var s = Gc.Striker.transform;
                sb.AppendLine($"{f} piece {Gc.CoinGroup_Coin_White5.transform.position} turn {Gc.PlayerTurn} pos {s.position} ang {s.eulerAngles.y} vel {s.GetComponent<Rigidbody>().velocity} {s.GetComponent<Rigidbody>().velocity.magnitude} sel {Gc.Selected_Coin?.name} c2 {Gc.SelectedCoins2.Count} c1 {Gc.SelectedCoins1.Count} {string.Join(",", Gc.SelectedCoins1.Select(c => c.StructCoin.name + "@" + c.StructStrikerPosition + "/" + c.StructAngle3 + "/" + c.StructAngleDifference))}");
                if (s.GetComponent<Rigidbody>().velocity.magnitude > 0) break;
            }
            sb.AppendLine(string.Join("\n", Engine.Exceptions));
            output.WriteLine(sb.ToString());
        }
    }
}
