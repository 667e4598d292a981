// GameScene (vs the computer) and LocalModeScene (two players on one phone): the table and its
// scripts. Layers as the scripts' masks read them: 9 = the striker and what lies under the pieces
// (board, outer board, carpet; the queries ~(1 << 9) skip them), 10 = the frame's side colliders
// (the aim line's 1 << 10), 0 = the pieces and the pockets.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public static partial class Scenes
    {
        static void GameScene()
        {
            Build.Camera();

            var gc = Build.Node("GameController", null, typeof(GameController)).GetComponent<GameController>();
            var board = Build.Node("BoardParent").transform;
            gc.BoardParent = board.gameObject;
            gc.Board = Solid("Board", board, 9, new Vector3(9.4f, 0.2f, 9.4f), 0);
            gc.OuterBoard = Solid("Outer_Board", board, 9, new Vector3(10.6f, 0.2f, 10.6f), -0.05f, typeof(OuterBoardScript));
            foreach (var n in new[] { "board_Pattern", "Design", "Powder_Board", "Net_Board", "board_UpperPlane" })
                typeof(GameController).GetField(n).SetValue(gc, Build.Node(n, board, typeof(MeshFilter), typeof(MeshRenderer)));
            gc.board_UpperPlane.SetActive(false);
            for (int i = 0; i < 4; i++)
            {
                var side = Build.Node("side_coll", board, typeof(BoxCollider));
                side.layer = 10;
                side.transform.localPosition = i < 2 ? new Vector3(0, 0.3f, i == 0 ? -4.95f : 4.95f) : new Vector3(i == 2 ? -4.95f : 4.95f, 0.3f, 0);
                side.transform.localScale = i < 2 ? new Vector3(10.3f, 0.6f, 0.4f) : new Vector3(0.4f, 0.6f, 10.3f);
                var net = Build.Node("Net" + (i + 1), board, typeof(SphereCollider), typeof(NetCollider));
                net.GetComponent<SphereCollider>().isTrigger = true;
                net.GetComponent<SphereCollider>().radius = 0.35f;
                net.transform.localPosition = new Vector3(i % 2 == 0 ? -4.35f : 4.35f, 0.2f, i < 2 ? -4.35f : 4.35f);
            }

            // The pieces: the queen, the whites, the blacks, as CoinGroup's children and TokenList.
            gc.CoinGroup = Build.Node("CoinGroup", board);
            foreach (var name in new[] { "Coin_Queen" }.Concat(Enumerable.Range(1, 9).Select(i => "Coin_White" + i)).Concat(Enumerable.Range(1, 9).Select(i => "Coin_Black" + i)))
            {
                bool inner = name == "Coin_Queen" || name.EndsWith("1") || name.EndsWith("2") || name.EndsWith("3");
                var coin = Solid(name, gc.CoinGroup.transform, 0, new Vector3(0.5168438f, 0.1f, 0.5168438f), gc.Coin_YPos, typeof(Coin), typeof(Rigidbody), inner ? typeof(InnerCoinController) : typeof(OuterCoinController));
                typeof(GameController).GetField("CoinGroup_" + name).SetValue(gc, coin);
                gc.TokenList.Add(coin);
            }

            // The striker: its knob to aim by (child 0) and the aim line (child 1).
            gc.Striker = Solid("Striker", board, 9, new Vector3(0.8230759f, 0.1f, 0.8230759f), gc.StrikerLocalPos, typeof(StrikerScript), typeof(Rigidbody));
            gc.Striker.transform.localPosition = new Vector3(0, gc.StrikerLocalPos, -3.841f);
            gc.Striker_Direction = Build.Node("Striker_Direction", gc.Striker.transform, typeof(SphereCollider), typeof(Striker_DirectionScript));
            gc.Striker_Direction.layer = 9;
            gc.Aimer1 = Build.Node("Aimer1", gc.Striker.transform, typeof(MeshRenderer));
            gc.Aimer2 = Build.Node("Aimer2", board, typeof(MeshRenderer));
            foreach (var aim in new[] { gc.Striker_Direction, gc.Aimer1, gc.Aimer2 }) aim.SetActive(false);
            gc.BoardArrow = Build.Node("BoardArrow", board, typeof(MeshRenderer));
            gc.TempStrikerGameObject = Build.Node("TempStrikerGameObject", board);
            gc.GameBg = Build.Node("GameBg");
            Solid("Carpet", null, 9, new Vector3(40, 0.1f, 40), -1, typeof(CarpetScript));
            Solid("Border", null, 9, new Vector3(14, 0.1f, 14), -0.5f, typeof(BorderScript));

            // Power slider: the value is the power; a finger down on it is SetPowerOn, lifted SetPowerOff (PowerTrigger).
            var power = Build.UI("Power_Slider");
            power.transform.position = new Vector3(-5, 0, -8);
            var slider = power.AddComponent<Slider>();
            slider.maxValue = 1000;
            var sc = power.AddComponent<SliderController>();
            sc.MainSlider = slider;
            sc.slidercontrol = Build.Node("slidercontrol", power.transform, typeof(MeshRenderer));
            sc.slidercontrol2 = Build.Node("slidercontrol2", power.transform, typeof(MeshRenderer));
            slider.onValueChanged.AddListener(v => sc.OnChangeSliderValue());
            power.AddComponent<PowerTrigger>();
            gc.Power_Slider = power;

            // Score panels and in-game panels (closed: scaled to zero).
            gc.P1PatchCoinList.AddRange(Build.Many(2, i => Build.BlankSprite()));
            gc.P2PatchCoinList.AddRange(Build.Many(2, i => Build.BlankSprite()));
            Build.UI("GameQuitWindow", null, 2);
            Build.Kids(Build.Find("GameQuitWindow").transform.GetChild(1).gameObject, 4);
            foreach (var n in new[] { "SettingPanel", "BoardSelectionPanel", "StrikerSelectionPanel", "GameQuitWindow", "ScenePatch" })
                (Build.Find(n) ?? Build.UI(n)).transform.localScale = Vector3.zero;
            Build.UI("RulesPanel").SetActive(false);
            Build.UI("Turn_Change_Panel").SetActive(false);
            Build.Kids(Build.UI("BoardSelectionPanel_PopUp", Build.Find("BoardSelectionPanel").transform), 4, 1, 1);
            Build.Kids(Build.UI("StrikerSelectionPanel_PopUp", Build.Find("StrikerSelectionPanel").transform), 4, 1, 1);
            Build.Kids(Build.UI("SettingPanel_PopUp", Build.Find("SettingPanel").transform), 7, 2);
            Build.UI("confirmation_Panel").SetActive(false);
            Build.UI("btn_RulesBack").SetActive(false);
            Build.Node("ButtonHandler", null, typeof(ButtonHandler));
            // The in-game board and striker selection, each in its panel as the menu's (the same inventory).
            AddSwipeBoard(Build.Find("BoardSelectionPanel"));
            AddSwipeStriker(Build.Find("StrikerSelectionPanel"));
            // The settings pop-up's buttons (2 music and 6 sound, as Sound_handler reads them), wired as the inspector wires them.
            var settings = Build.Find("SettingPanel_PopUp").transform;
            foreach (var (i, n) in new[] { (2, "Music"), (6, "Sound") })
                for (int on = 0; on < 2; on++) settings.GetChild(i).GetChild(on).GetComponent<Text>().text = n + (on == 0 ? "On" : "Off");
            Build.Wire(settings.GetChild(2).gameObject, "ButtonHandler.OnClickMusic");
            Build.Wire(settings.GetChild(3).gameObject, "ButtonHandler.OnClickBoardSelection", "SwipeBoard.BoardSelectionStart");
            Build.Wire(settings.GetChild(4).gameObject, "ButtonHandler.OnClickStrikerSelection", "SwipeStriker.StrikerSelectionStart");
            Build.Wire(settings.GetChild(5).gameObject, "ButtonHandler.OnClickRulesBtn");
            Build.Wire(settings.GetChild(6).gameObject, "ButtonHandler.OnClickSound");
            Build.Node("ComputerShotLog", null, typeof(ComputerShotLog));
            PhysicsPanel();
        }

        /// <summary>A body with a mesh of the given size (as the art's bounds), a MeshCollider and a renderer.</summary>
        static GameObject Solid(string name, Transform parent, int layer, Vector3 size, float y, params System.Type[] more)
        {
            var g = Build.Node(name, parent, new[] { typeof(MeshFilter), typeof(MeshRenderer), typeof(MeshCollider) }.Concat(more).ToArray());
            g.layer = layer;
            g.GetComponent<MeshFilter>().sharedMesh = Build.BlankMesh(size);
            g.GetComponent<MeshCollider>().sharedMesh = g.GetComponent<MeshFilter>().sharedMesh;
            g.transform.position = new Vector3(0, y, 0);
            return g;
        }

        /// <summary>PhysicsEditor: each input field and dropdown wired to its handler (OnClickipMass1 for ipMass1 ...).</summary>
        static void PhysicsPanel()
        {
            var pe = Build.Node("PhysicsEditor", null, typeof(PhysicsEditor)).GetComponent<PhysicsEditor>();
            var panel = Build.UI("EditorPanel");
            panel.transform.localScale = Vector3.zero;
            foreach (var f in typeof(PhysicsEditor).GetFields().Where(f => f.FieldType == typeof(InputField) || f.FieldType == typeof(Dropdown)))
            {
                var ui = Build.UI(f.Name, panel.transform);
                var handler = typeof(PhysicsEditor).GetMethod("OnClick" + f.Name);
                if (f.FieldType == typeof(InputField))
                {
                    var field = ui.AddComponent<InputField>();
                    field.onEndEdit.AddListener(s => handler.Invoke(pe, new object[] { field }));
                    field.onValueChanged.AddListener(s => ui.GetComponent<Text>().text = s); // its text component shows what it holds
                    f.SetValue(pe, field);
                }
                else
                {
                    var list = ui.AddComponent<Dropdown>();
                    list.options.AddRange(new[] { "Average", "Minimum", "Multiply", "Maximum" }.Select(o => new Dropdown.OptionData(o)));
                    list.onValueChanged.AddListener(i => handler.Invoke(pe, new object[] { list }));
                    list.captionText = ui.GetComponent<Text>();
                    list.RefreshShownValue(); // the caption shows the chosen option, as the scene's does
                    f.SetValue(pe, list);
                }
            }
        }
    }

    /// <summary>The power slider's pointer events, as the scene's EventTrigger wires them: the finger
    /// held on the slider (press) is GameController.SetPowerOn, lifted (release) SetPowerOff.</summary>
    public class PowerTrigger : MonoBehaviour
    {
        bool down;

        void Update()
        {
            bool held = Input.pointerHeldObject == gameObject;
            if (held && !down) GameController.Instance.SetPowerOn();
            if (!held && down) GameController.Instance.SetPowerOff();
            down = held;
        }
    }
}
