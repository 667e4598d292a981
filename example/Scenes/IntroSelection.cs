using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public static partial class Scenes
    {
        // Inspector values: coin prices of the 10 boards and 10 strikers (the last is "all of them");
        // the first of each is purchased and active. The arrows' colours: 0 enabled, 1 disabled.
        static readonly int[] BoardCosts = { 0, 1000, 2500, 5000, 7500, 10000, 15000, 20000, 30000, 75000 };
        static readonly int[] StrikerCosts = { 0, 500, 1000, 2500, 5000, 7500, 10000, 15000, 20000, 50000 };
        static List<SwipeBoard.LocalInventoryData> BoardItems() => BoardCosts.Select((c, i) => new SwipeBoard.LocalInventoryData { coinCost = c, isPurchased = i == 0, isActive = i == 0 }).ToList();
        static List<SwipeStriker.LocalInventoryData> StrikerItems() => StrikerCosts.Select((c, i) => new SwipeStriker.LocalInventoryData { coinCost = c, isPurchased = i == 0, isActive = i == 0 }).ToList();
        static List<Color> ArrowColors() => new List<Color> { Color.white, new Color(1f, 1f, 1f, 0.3f) };

        /// <summary>The selection panels (shut): SwipeBoard, SwipeStriker, SwipeCoin, swipe, SwipeTheme; and P1PicPicker.</summary>
        static void IntroSelection()
        {
            var board = SelectionPanel("BoardSelectionPanel", "img_BoardSelectionPanel_LeftArrow", "img_BoardSelectionPanel_RightArrow");
            AddSwipeBoard(board);
            var striker = SelectionPanel("StrikerSelectionPanel", "img_StrikerSelectionPopup_LeftArrow", "img_StrikerSelectionPopup_RightArrow");
            AddSwipeStriker(striker);
            var theme = SelectionPanel("ThemeSelectionPanel", "img_Theme_LeftArrow", "img_Theme_RightArrow");
            theme.AddComponent<SwipeTheme>().DisableColorList = ArrowColors();
            theme.AddComponent<SwipeCoin>().Coin_Object = Build.UI("Coin_Object", theme.transform, 5);
            theme.AddComponent<swipe>()._object = Build.UI("Carpet_Object", theme.transform, 5);
            var pics = Build.UI("P1PicPicker");
            pics.AddComponent<P1PicPicker>().Pic_Object = Build.UI("Pic_Object", pics.transform, 7);
            Build.UI("confirmation_Panel").SetActive(false);
        }

        static GameObject SelectionPanel(string name, params string[] arrows)
        {
            var panel = Build.Find(name) ?? Build.UI(name);
            foreach (var a in arrows) if (Build.Find(a) == null) Build.UI(a, panel.transform);
            panel.transform.localScale = Vector3.zero;     // shut until its settings button opens it
            return panel;
        }

        static void AddSwipeBoard(GameObject panel)
        {
            var s = panel.AddComponent<SwipeBoard>();
            s.Board_Object = Build.UI("Board_Object", panel.transform, 10);
            s.txt_BoardName = Build.UI("txt_BoardName", panel.transform).GetComponent<Text>();
            (s.Select, s.Use, s.Lock, s.Coin) = ItemButtons(panel, "Board");
            s.Item = BoardItems();
            s.DisableColorList = ArrowColors();
        }

        static void AddSwipeStriker(GameObject panel)
        {
            var s = panel.AddComponent<SwipeStriker>();
            s.Striker_Object = Build.UI("Striker_Object", panel.transform, 10);
            s.txt_strikerName = Build.UI("txt_strikerName", panel.transform).GetComponent<Text>();
            (s.Select, s.Use, s.Lock, s.Coin) = ItemButtons(panel, "Striker");
            s.Item = StrikerItems();
            s.DisableColorList = ArrowColors();
        }

        /// <summary>The item's state buttons, labelled Select, Use and Lock; the price shows on Lock.</summary>
        static (GameObject, GameObject, GameObject, Text) ItemButtons(GameObject panel, string item)
        {
            var b = Build.Many(3, i => Build.UI(item + "_" + new[] { "Select", "Use", "Lock" }[i], panel.transform));
            foreach (var g in b) g.GetComponent<Text>().text = g.name.Substring(item.Length + 1);
            return (b[0], b[1], b[2], Build.UI(item + "_Price", b[2].transform).GetComponent<Text>());
        }
    }
}
