// The physics editor: PhysicsEditor's fields and dropdowns store their values, SetData
// puts them on the striker, the pieces, the board and the outer board and on the power slider,
// ResetData brings back the defaults; SliderController reads the slider against the Power pref.
using System.Linq;
using CarromExample;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace CarromTests
{
    public class PhysicsEditorTests
    {
        /// <summary>A game vs the computer as the menu starts it, the table run for the given seconds, the editor opened.</summary>
        static Game Table(float seconds = 1.5f, bool open = true)
        {
            var game = Play.ToMenu();
            foreach (var line in new[] { "click ButtonHandler.OnClickVsComputer", "wait 0.5", "click ButtonHandler.OnClickFreestyle", "wait 1.5",
                "click ButtonHandler.TossResultInComputer", "wait 0.5", "click ButtonHandler.OnClickHelp", "wait 0.6", "click HelpController.LoadScene", "wait " + seconds })
                game.Do(line);
            if (open) game.Do("click PhysicsEditor.OnClickEditPhysics");
            return game;
        }

        static GameController Gc => GameController.Instance;
        static float MaxPower => Gc.Power_Slider.GetComponent<Slider>().maxValue;

        /// <summary>The value of a body's property: a Rigidbody's mass / drag / angularDrag or its collider material's friction / bounce.</summary>
        static float Read(GameObject g, string property)
        {
            var body = g.GetComponent<Rigidbody>();
            var material = g.GetComponent<MeshCollider>()?.material;
            return property switch
            {
                "mass" => body?.mass ?? -1, "drag" => body?.drag ?? -1, "angularDrag" => body?.angularDrag ?? -1,
                "friction" => material?.dynamicFriction ?? -1, _ => material?.bounciness ?? -1,
            };
        }

        /// <summary>The bodies that carry a value: "Pieces" stands for all 19 pieces.</summary>
        static string Carriers(string property, float value)
        {
            var names = Engine.AllObjects.Where(g => Read(g, property) == value).Select(g => g.name).OrderBy(n => n).ToList();
            return names.Count == 19 && names.All(n => n.StartsWith("Coin_")) ? "Pieces" : string.Join(",", names);
        }

        [Fact]
        public void TheEditorOpensWithTheFieldsAndCloses()
        {
            var game = Table(1.5f, false);
            Assert.DoesNotContain("ipMass1", game.Do("screen"));
            game.Do("click PhysicsEditor.OnClickEditPhysics");
            Assert.Contains("EditorPanel", game.Do("screen"));
            Assert.Contains("ipMass1: 0.5", game.Do("screen"));
            game.Do("click PhysicsEditor.OnClickBackEditPhysics");
            Assert.DoesNotContain("EditorPanel", game.Do("screen"));
        }

        [Fact]
        public void OneSecondAfterStartTheDefaultsAreWrittenAppliedAndShown()
        {
            var game = Table(0.5f, false);
            Assert.Equal(1f, Gc.Striker.GetComponent<Rigidbody>().mass);
            game.Do("wait 1");
            Assert.Equal(1000f, PlayerPrefs.GetFloat("Power"));
            Assert.Equal(1000f, MaxPower);
            Assert.Equal("Striker", Carriers("bounce", 0.5f));
            Assert.Equal("Pieces", Carriers("bounce", 0.7f));
            Assert.Equal(PhysicMaterialCombine.Average, Gc.Board.GetComponent<MeshCollider>().material.frictionCombine);
            Assert.Equal(PhysicMaterialCombine.Maximum, Gc.OuterBoard.GetComponent<MeshCollider>().material.frictionCombine);
            game.Do("click PhysicsEditor.OnClickEditPhysics");
            Assert.Contains("ipBounciness2: 0.7", game.Do("screen"));
            Assert.Contains("dpFriction3: Average", game.Do("screen"));
        }

        [Theory]
        [InlineData("ipMass1", "mass", "Striker")]
        [InlineData("ipMass2", "mass", "Pieces")]
        [InlineData("ipDrag1", "drag", "Striker")]
        [InlineData("ipDrag2", "drag", "Pieces")]
        [InlineData("ipAngularDrag1", "angularDrag", "Striker")]
        [InlineData("ipAngularDrag2", "angularDrag", "Pieces")]
        [InlineData("ipDynamicFriction1", "friction", "Striker")]
        [InlineData("ipDynamicFriction2", "friction", "Pieces")]
        [InlineData("ipDynamicFriction3", "friction", "Board")]
        [InlineData("ipDynamicFriction4", "friction", "Outer_Board")]
        [InlineData("ipBounciness1", "bounce", "Striker")]
        [InlineData("ipBounciness2", "bounce", "Pieces")]
        [InlineData("ipBounciness3", "bounce", "Board")]
        [InlineData("ipBounciness4", "bounce", "Outer_Board")]
        public void AValueTypedAndAppliedIsCarriedByItsBodiesAlone(string field, string property, string bodies)
        {
            var game = Table();
            game.Do("type " + field + " 0.8");
            Assert.Equal("", Carriers(property, 0.8f));
            game.Do("click PhysicsEditor.SetData");
            Assert.Equal(bodies, Carriers(property, 0.8f));
            Assert.Contains("\n  " + field + ": 0.8\n", game.Do("screen"));
        }

        [Theory]
        [InlineData("dpFriction1", 3, "Striker", PhysicMaterialCombine.Maximum, false)]
        [InlineData("dpFriction2", 3, "Coin_White5", PhysicMaterialCombine.Maximum, false)]
        [InlineData("dpFriction3", 1, "Board", PhysicMaterialCombine.Minimum, false)]
        [InlineData("dpFriction4", 1, "Outer_Board", PhysicMaterialCombine.Minimum, false)]
        [InlineData("dpBounce1", 1, "Striker", PhysicMaterialCombine.Minimum, true)]
        [InlineData("dpBounce2", 1, "Coin_Queen", PhysicMaterialCombine.Minimum, true)]
        [InlineData("dpBounce3", 3, "Board", PhysicMaterialCombine.Maximum, true)]
        [InlineData("dpBounce4", 1, "Outer_Board", PhysicMaterialCombine.Minimum, true)]
        public void ACombinePickedAndAppliedIsSetOnItsBody(string dropdown, int option, string body, PhysicMaterialCombine combine, bool bounce)
        {
            var game = Table();
            game.Do("pick " + dropdown + " " + option);
            game.Do("click PhysicsEditor.SetData");
            var material = Build.Find(body).GetComponent<MeshCollider>().material;
            Assert.Equal(combine, bounce ? material.bounceCombine : material.frictionCombine);
            Assert.Contains("\n  " + dropdown + ": " + combine + "\n", game.Do("screen"));
        }

        [Theory]
        [InlineData("ipPower", 2000f)]
        [InlineData("ipMass1", 0f)]
        public void AnEmptiedFieldStoresItsFallback(string field, float stored)
        {
            var game = Table();
            game.Do("type " + field + " ");
            Assert.Equal(stored, PlayerPrefs.GetFloat(field.Substring(2)));
        }

        [Fact]
        public void ANonNumericValueKeepsTheStoredOne()
        {
            var game = Table();
            game.Do("type ipMass1 abc");
            Assert.Empty(Engine.Exceptions);
            Assert.Equal(0.5f, PlayerPrefs.GetFloat("Mass1"));
            game.Do("type ipMass1 0.8");
            Assert.Equal(0.8f, PlayerPrefs.GetFloat("Mass1"));
        }

        [Fact]
        public void PowerAppliedIsThePowerSlidersMaximum()
        {
            var game = Table();
            game.Do("type ipPower 1500");
            game.Do("click PhysicsEditor.SetData");
            Assert.Equal(1500f, MaxPower);
            game.Do("slider Power_Slider 2000");
            Assert.Equal(1500f, Gc.power);
        }

        [Fact]
        public void TheSliderShadesByItsValueOverThePower()
        {
            var game = Table();
            game.Do("type ipPower 1500");
            game.Do("click PhysicsEditor.SetData");
            game.Do("slider Power_Slider 300");
            var sc = Gc.Power_Slider.GetComponent<SliderController>();
            Assert.Equal(0.2f, sc.slidercontrol.GetComponent<Renderer>().material.color.a, 4);
            Assert.Equal(0.8f, sc.slidercontrol2.GetComponent<Renderer>().material.color.a, 4);
        }

        [Fact]
        public void ResetBringsBackTheDefaults()
        {
            var game = Table();
            foreach (var line in new[] { "type ipMass1 0.8", "type ipPower 1500", "pick dpFriction1 3", "click PhysicsEditor.SetData", "click PhysicsEditor.ResetData" })
                game.Do(line);
            Assert.Equal(0.5f, Gc.Striker.GetComponent<Rigidbody>().mass);
            Assert.Equal(1000f, MaxPower);
            Assert.Equal(PhysicMaterialCombine.Minimum, Gc.Striker.GetComponent<MeshCollider>().material.frictionCombine);
            Assert.Contains("ipMass1: 0.5", game.Do("screen"));
            Assert.Contains("ipPower: 1000", game.Do("screen"));
        }
    }
}
