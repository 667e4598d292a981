// The selection panels: boards and strikers (SwipeBoard, SwipeStriker, their inventory in
// PlayerPrefs), carrom men (SwipeCoin), carpets (swipe), the photo carousel (P1PicPicker), the end
// arrows' colours (OffImage), and the chosen board and striker on the table (GameController.LookChange).
using System.Linq;
using System.Reflection;
using CarromExample;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace CarromTests
{
    public class SelectionTests
    {
        static readonly Color Enabled = Color.white, Disabled = new Color(1f, 1f, 1f, 0.3f);

        /// <summary>An inventory saved earlier, in which the given items are purchased (the first also active).</summary>
        static void Own(string key, params int[] purchased) => PlayerPrefs.SetString(key, JsonUtility.ToJson(new SwipeBoard.LocalInventoryMain
        {
            alldata = Enumerable.Range(0, 10).Select(i => new SwipeBoard.LocalInventoryData { coinCost = i * 100, isPurchased = purchased.Contains(i), isActive = i == 0 }).ToList()
        }));

        /// <summary>The menu, over an inventory saved earlier (if a key is given).</summary>
        static Game Menu(string key = null, params int[] purchased)
        {
            var game = Play.Start();
            if (key != null) Own(key, purchased);
            game.Do("wait 3.1");
            return game;
        }

        /// <summary>A game against the computer, started from the menu (through the tutorial's start button).</summary>
        static void ToTable(Game game)
        {
            foreach (var h in new[] { "ButtonHandler.OnClickVsComputer", "ButtonHandler.OnClickHelp", "HelpController.LoadScene" }) game.Do("click " + h);
            game.Do("wait 1");
        }

        static Texture OnTable(GameObject g) => g.GetComponent<Renderer>().material.mainTexture;

        static GameObject Find(string name) => Build.Find(name);
        static string Text(string name) => Find(name).GetComponent<Text>().text;
        static bool Shown(string name) => Find(name).activeInHierarchy;
        static float X(string name) => Find(name).transform.localPosition.x;
        static Color Colour(string name) => Find(name).GetComponent<Image>().color;

        /// <summary>The settings panel, then the button wired to the handler (a selection panel's Start runs with its button).</summary>
        static void Open(Game game, string handler)
        {
            game.Do("click ButtonHandler.OnClickSettings");
            game.Do("click " + handler);
        }

        static void Swipe(Game game, string script, float from, float to)
        {
            game.Do($"down {from} 960 {script}.on_star");
            game.Do($"drag {to} 960");
            game.Do($"up {to} 960 {script}.on_end");
            game.Do("wait 1.1");
        }

        [Theory]
        [InlineData("SwipeBoard.BoardSelectionStart", "BoardNo", "txt_BoardName", "Walnut Royal", "Board_Object", "Board_Lock")]
        [InlineData("SwipeStriker.StrikerSelectionStart", "StrikerNo", "txt_strikerName", "Rolling Striker", "Striker_Object", "Striker_Lock")]
        public void SelectionStartShowsTheSavedItem(string start, string key, string name, string shown, string carousel, string state)
        {
            var game = Play.Start();
            PlayerPrefs.SetInt(key, 3);
            game.Do("wait 3.1");
            Open(game, start);
            Assert.Equal(shown, Text(name));
            Assert.Equal(-1200, X(carousel));
            Assert.True(Shown(state));
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void BoardSelectionStartDisablesTheArrowAtTheFirstBoard()
        {
            var game = Menu();
            Open(game, "SwipeBoard.BoardSelectionStart");
            Assert.Equal(Disabled, Colour("img_BoardSelectionPanel_RightArrow"));
            Assert.Equal(Enabled, Colour("img_BoardSelectionPanel_LeftArrow"));
        }

        [Theory]
        [InlineData("SwipeBoard", "BoardNo", "txt_BoardName", "Classic Star", "Board_Price", "1000")]
        [InlineData("SwipeStriker", "StrikerNo", "txt_strikerName", "Enlightened Lotus", "Striker_Price", "500")]
        public void SwipingLeftShowsTheNextItemLockedWithItsPrice(string script, string key, string name, string shown, string price, string cost)
        {
            var game = Menu();
            Swipe(game, script, 800, 300);
            Assert.Equal(1, PlayerPrefs.GetInt(key));
            Assert.Equal(shown, Text(name));
            Assert.Equal(cost, Text(price));
            Assert.True(Shown(price));
        }

        [Theory]
        [InlineData("SwipeBoard", "BoardNo", "txt_BoardName", "Deluxe Galaxy Royal", "Board_Object")]
        [InlineData("SwipeStriker", "StrikerNo", "txt_strikerName", "The Acrobat", "Striker_Object")]
        public void ArrowsBrowseBothWays(string script, string key, string name, string shown, string carousel)
        {
            var game = Menu();
            for (int i = 0; i < 3; i++) game.Do($"click {script}.on_left_slider");
            game.Do($"click {script}.on_right_slider");
            game.Do("wait 1.1");
            Assert.Equal(2, PlayerPrefs.GetInt(key));
            Assert.Equal(shown, Text(name));
            Assert.Equal(-800, X(carousel));
        }

        [Theory]
        [InlineData("SwipeBoard", "LOCAL_INVENTORY_DATA", "Board_")]
        [InlineData("SwipeStriker", "LOCAL_INVENTORY_DATA_STRIKER", "Striker_")]
        public void InventoryShowsSelectUseOrLock(string script, string key, string prefix)
        {
            var game = Menu(key, 0, 2);
            string State() => new[] { "Select", "Use", "Lock" }.Single(s => Shown(prefix + s));
            var seen = new[] { State(), null, null };
            for (int i = 1; i < 3; i++)
            {
                game.Do($"click {script}.on_left_slider");
                seen[i] = State();
            }
            Assert.Equal(new[] { "Select", "Lock", "Use" }, seen);
        }

        [Fact]
        public void InventoryIsKeptAsJsonWithTheFirstItemPurchasedAndActive()
        {
            Menu();
            foreach (var key in new[] { "LOCAL_INVENTORY_DATA", "LOCAL_INVENTORY_DATA_STRIKER" })
            {
                var items = JsonUtility.FromJson<SwipeStriker.LocalInventoryMain>(PlayerPrefs.GetString(key)).alldata;
                Assert.Equal(10, items.Count);
                Assert.True(items[0].isPurchased && items[0].isActive);
                Assert.True(items.Skip(1).All(i => !i.isPurchased && !i.isActive && i.coinCost > 0));
            }
        }

        [Theory]
        [InlineData("SwipeCoin", "CoinSelectionStart", "CoinNo", "Coin_Object")]
        [InlineData("swipe", "CarpetSelectionStart", "CarpetNo", "Carpet_Object")]
        public void CarromMenAndCarpetChosenShowOnTheNextVisit(string script, string start, string key, string carousel)
        {
            var game = Menu();
            Open(game, $"{script}.{start}");
            Swipe(game, script, 800, 300);
            Swipe(game, script, 800, 300);
            game.Do($"click {script}.on_right_slider");
            game.Do("wait 0.6");
            game.Do($"click {script}.on_left_slider");
            game.Do("wait 0.6");
            Assert.Equal(2, PlayerPrefs.GetInt(key));
            game = Play.Start(keepPrefs: true);
            game.Do("wait 3.1");
            Open(game, $"{script}.{start}");
            Assert.Equal(-800, X(carousel));
            Assert.Equal(Vector3.one, Find(carousel).transform.GetChild(2).localScale);
        }

        [Fact]
        public void PhotoCarouselMovesOneStepPerSwipeAndBackByArrow()
        {
            var game = Menu();
            game.Do("down 800 960 P1PicPicker.on_star");
            game.Do("up 300 960 P1PicPicker.on_end");
            game.Do("down 800 960 P1PicPicker.on_star");
            game.Do("up 300 960 P1PicPicker.on_end");
            game.Do("wait 0.6");
            Assert.Equal(-475, X("Pic_Object"));
            game.Do("click P1PicPicker.on_left_slider");
            game.Do("wait 0.6");
            Assert.Equal(0, X("Pic_Object"));
        }

        [Fact]
        public void PhotoCarouselOpensOnTheSelectedStrikerAndSwipesOnFromThere()
        {
            var game = Menu();
            PlayerPrefs.SetInt("StrikerSelectedNo", 2);
            game.Do("click P1PicPicker.StrikerSelectionStart");
            game.Do("down 800 960 P1PicPicker.on_star");
            game.Do("up 300 960 P1PicPicker.on_end");
            game.Do("wait 0.6");
            Assert.Equal(-1425, X("Pic_Object"));
        }

        /// <summary>Only the chosen carpet keeps its outline, after swipes (L left, R right) and arrows
        /// (l on_left_slider, r on_right_slider) from the saved carpet.</summary>
        [Theory]
        [InlineData(0, "LL", 2)]
        [InlineData(4, "RR", 2)]
        [InlineData(0, "llr", 1)]
        public void OnlyTheChosenCarpetIsOutlined(int saved, string moves, int chosen)
        {
            var game = Play.Start();
            PlayerPrefs.SetInt("CarpetNo", saved);
            game.Do("wait 3.1");
            Open(game, "swipe.CarpetSelectionStart");
            foreach (var m in moves)
                if (char.IsUpper(m)) Swipe(game, "swipe", m == 'L' ? 800 : 300, m == 'L' ? 300 : 800);
                else { game.Do(m == 'l' ? "click swipe.on_left_slider" : "click swipe.on_right_slider"); game.Do("wait 0.6"); }
            Assert.Equal(chosen, PlayerPrefs.GetInt("CarpetNo"));
            var carpets = Find("Carpet_Object").transform;
            Assert.Equal(Enumerable.Range(0, 5).Select(i => i == chosen), Enumerable.Range(0, 5).Select(i => carpets.GetChild(i).GetComponent<Outline>().enabled));
        }

        [Fact]
        public void OffImageDisablesTheEndArrows()
        {
            var game = Play.Start();
            PlayerPrefs.SetInt("StrikerNo", 4);
            game.Do("wait 3.1");
            // Start runs OffImage only once the anti-tamper check passes, which it never does here: call that step.
            typeof(IntroScript).GetMethod("OffImage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(IntroScript.Instance, null);
            Assert.Equal(new[] { Disabled, Enabled, Enabled, Disabled, Disabled, Enabled },
                new[] { "img_BoardSelectionPanel_RightArrow", "img_BoardSelectionPanel_LeftArrow", "img_StrikerSelectionPopup_RightArrow",
                    "img_StrikerSelectionPopup_LeftArrow", "img_Theme_RightArrow", "img_Theme_LeftArrow" }.Select(Colour).ToArray());
        }

        [Fact]
        public void TheBoardAndStrikerChosenInTheMenuAndInTheGameGoOnTheTable()
        {
            var game = Play.Start();
            Own("LOCAL_INVENTORY_DATA", 0, 2);
            Own("LOCAL_INVENTORY_DATA_STRIKER", 0, 1);
            game.Do("wait 3.1");
            foreach (var line in new[] { "SwipeBoard.on_left_slider", "SwipeBoard.on_left_slider", "ButtonHandler.OnClickBackBoardSelection" }) game.Do("click " + line);
            ToTable(game);
            var gc = GameController.Instance;
            var gm = GameManager.Instance;
            Assert.Equal("GameScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.Same(gm.InnerBoard[2].Inner_Board_Texture, OnTable(gc.Board));
            Assert.Same(gm.Striker_Texture[0], OnTable(gc.Striker));
            foreach (var line in new[] { "ButtonHandler.OnClickSettings", "SwipeStriker.StrikerSelectionStart", "SwipeStriker.on_left_slider", "ButtonHandler.OnClickBackStrikerSelection" }) game.Do("click " + line);
            Assert.Same(gm.Striker_Texture[1], OnTable(gc.Striker));
            Assert.Same(gm.OuterBoard[2].Outer_Board_Texture, OnTable(gc.OuterBoard));
            Assert.Same(gm.BoardDesign[2].Design_Texture, OnTable(gc.Design));
        }

        [Fact]
        public void InTheGameTheStrikerArrowsTakeTheStrikerColours()
        {
            var game = Play.Start();
            PlayerPrefs.SetInt("StrikerNo", 4);
            game.Do("wait 3.1");
            ToTable(game);
            var arrows = new[] { 3, 2 }.Select(i => GameController.Instance.StrikerSelectionPanel_PopUp.transform.GetChild(i).GetChild(0).GetComponent<Image>().color);
            Assert.Equal(SwipeStriker.Instance.DisableColorList, arrows.ToList());
        }

        [Theory]
        [InlineData("IntroScene", "Board")]
        [InlineData("IntroScene", "Striker")]
        [InlineData("GameScene", "Board")]
        public void ASelectionPanelOpensShutsByBackAndOpensAgain(string scene, string item)
        {
            var game = Menu();
            if (scene == "GameScene") ToTable(game);
            var panel = Find(item + "SelectionPanel");
            for (int i = 0; i < 2; i++)
            {
                Open(game, $"ButtonHandler.OnClick{item}Selection");
                game.Do($"click Swipe{item}.on_left_slider");
                game.Do("wait 1");
                Assert.Equal(Vector3.one, panel.transform.localScale);
                Assert.True(Shown(item + "_Lock"));
                Assert.Equal(scene == "GameScene" ? Vector3.zero : Vector3.one, Find("SettingPanel").transform.localScale);
                game.Do($"click ButtonHandler.OnClickBack{item}Selection");
                game.Do(scene == "GameScene" ? "click ButtonHandler.OnClickSettings" : "wait 0.5");
                game.Do("wait 0.5");
                Assert.Equal(Vector3.zero, panel.transform.localScale);
            }
            Assert.Empty(Engine.Exceptions);
        }

        // Rules

        [Theory]
        [InlineData("SwipeBoard", "LOCAL_INVENTORY_DATA", "BoardSelection")]
        [InlineData("SwipeStriker", "LOCAL_INVENTORY_DATA_STRIKER", "StrikerSelection")]
        public void ALockedItemIsNeverPutOnTheTableTheLastUsableOneIs(string script, string key, string panel)
        {
            var game = Menu(key, 0, 2);
            for (int i = 0; i < 3; i++) game.Do($"click {script}.on_left_slider");
            Assert.True(Shown(script == "SwipeBoard" ? "Board_Lock" : "Striker_Lock"));
            game.Do($"click ButtonHandler.OnClickBack{panel}");
            ToTable(game);
            var gm = GameManager.Instance;
            Assert.Same(script == "SwipeBoard" ? gm.InnerBoard[2].Inner_Board_Texture : gm.Striker_Texture[2],
                OnTable(script == "SwipeBoard" ? GameController.Instance.Board : GameController.Instance.Striker));
        }

        [Fact]
        public void WithEveryStrikerOwnedSwipesPastAllStrikersStayOnIt()
        {
            var game = Play.Start();
            Own("LOCAL_INVENTORY_DATA_STRIKER", Enumerable.Range(0, 9).ToArray());
            PlayerPrefs.SetInt("StrikerNo", 9);
            game.Do("wait 3.1");
            Open(game, "SwipeStriker.StrikerSelectionStart");
            for (int i = 0; i < 2; i++) game.Do("click SwipeStriker.on_left_slider");
            game.Do("wait 1");
            Assert.Equal(-3600, X("Striker_Object"));
            Assert.Equal(9, PlayerPrefs.GetInt("StrikerNo"));
            Assert.Equal("All Strikers", Text("txt_strikerName"));
        }

        [Fact]
        public void InventorySurvivesARestart()
        {
            Menu("LOCAL_INVENTORY_DATA", 0, 3);
            var game = Play.Start(keepPrefs: true);
            game.Do("wait 3.1");
            for (int i = 0; i < 3; i++) game.Do("click SwipeBoard.on_left_slider");
            Assert.True(Shown("Board_Use"));
            Assert.True(JsonUtility.FromJson<SwipeBoard.LocalInventoryMain>(PlayerPrefs.GetString("LOCAL_INVENTORY_DATA")).alldata[3].isPurchased);
        }

        [Theory]
        [InlineData("SwipeBoard", "Board_Object", -25)]
        [InlineData("SwipeStriker", "Striker_Object", 25)]
        [InlineData("SwipeCoin", "Coin_Object", -24)]
        [InlineData("swipe", "Carpet_Object", 24)]
        [InlineData("P1PicPicker", "Pic_Object", -25)]
        public void SwipesUnder25PixelsDoNothing(string script, string carousel, float dist)
        {
            var game = Menu();
            Swipe(game, script, 540, 540 + dist);
            Assert.Equal(0, X(carousel));
            Assert.DoesNotContain(PlayerPrefs.All.Keys, k => k is "BoardNo" or "StrikerNo" or "CoinNo" or "CarpetNo");
        }
    }
}
