// The player's hand and eye: the commands of shared/DESIGN.md, run against the stand-in engine.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public class Game
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Registers the scenes and loads the splash scene "Loader", as the phone starts the game.</summary>
        public void Start()
        {
            Engine.Reset();
            Scenes.Register();
            Engine.LoadSceneNow("Loader");
            Engine.Frame();
        }

        public string Do(string line)
        {
            var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float F(int i) => float.Parse(w[i], Inv);
            switch (w[0])
            {
                case "wait": Engine.Run(F(1)); return "";
                case "click": return Click(string.Join(" ", w.Skip(1)));
                case "down": Input.PointerDown(new Vector2(F(1), F(2))); Fingers(w, TouchPhase.Began); Trigger(w); Engine.Frame(); return "";
                case "drag": Input.PointerMove(new Vector2(F(1), F(2))); Fingers(w, TouchPhase.Moved); Engine.Frame(); return "";
                case "up": Input.PointerUp(new Vector2(F(1), F(2))); Trigger(w); Engine.Frame(); return "";
                case "press":
                    var held = Object(w[1]);
                    Input.PointerDown(Camera.main != null ? (Vector2)Camera.main.WorldToScreenPoint(held.transform.position) : Vector2.zero);
                    Input.pointerHeldObject = held;
                    Engine.Frame();
                    return "";
                case "release": Input.PointerUp(Input.mousePosition); Engine.Frame(); return "";
                case "slider": var bar = Object(w[1]).GetComponent<Slider>(); Script(() => bar.value = F(2)); Engine.Frame(); return "";
                case "type":
                    var field = Object(w[1]).GetComponent<InputField>();
                    Script(() => { field.text = string.Join(" ", w.Skip(2)); field.onEndEdit.Invoke(field.text); });
                    Engine.Frame();
                    return "";
                case "pick": var list = Object(w[1]).GetComponent<Dropdown>(); Script(() => list.value = int.Parse(w[2])); Engine.Frame(); return "";
                case "pocket":
                    Engine.SendEvent(Object(w[2]), "OnTriggerEnter", Object(w[1]).GetComponent<Collider>());
                    Engine.Frame();
                    return "";
                case "hit":
                    GameObject piece = Object(w[1]), other = Object(w[2]);
                    Engine.SendEvent(other, "OnCollisionEnter", new Collision(piece.GetComponent<Collider>(), piece.transform.position));
                    Engine.SendEvent(piece, "OnCollisionEnter", new Collision(other.GetComponent<Collider>(), piece.transform.position));
                    Engine.Frame();
                    return "";
                case "screen": return Screen();
                case "prefs": return string.Join("\n", PlayerPrefs.All.OrderBy(k => k.Key, StringComparer.Ordinal).Select(k => k.Key + " = " + Convert.ToString(k.Value, Inv)));
                default: return "unknown command: " + w[0];
            }
        }

        static GameObject Object(string name) => Build.Find(name) ?? throw new ArgumentException("no object named " + name);

        /// <summary>`down X Y X2 Y2`, `drag X Y X2 Y2`: a second finger at X2 Y2 (the two-finger tilt).</summary>
        static void Fingers(string[] w, TouchPhase phase)
        {
            if (w.Length < 5 || !float.TryParse(w[3], NumberStyles.Float, Inv, out var x2)) return;
            Input.SetTouches(new Touch { position = Input.mousePosition, phase = phase }, new Touch { position = new Vector2(x2, float.Parse(w[4], Inv)), phase = phase });
        }

        /// <summary>`down X Y Component.Method` / `up X Y Component.Method`: the finger touches an object whose EventTrigger runs that handler where the finger is.</summary>
        void Trigger(string[] w) { if (w.Length == 4) Click(w[3], false); }

        /// <summary>A tap: the pointer goes down on the button wired to the handler (Build.Wire), or, if none is
        /// wired, the handler runs on the scene's instance. A wired button that is not shown or not interactable
        /// takes no tap.</summary>
        string Click(string handler, bool tap = true)
        {
            var wired = Engine.AllObjects.Where(g => g.GetComponent<Wiring>()?.Handlers.Contains(handler) == true).ToList();
            var button = wired.Select(g => g.GetComponent<Button>()).FirstOrDefault(b => Shown(b.gameObject) && b.interactable);
            if (wired.Count > 0 && button == null)
                return handler + ": its button is " + (wired.Any(Shown) ? "not interactable" : "not shown") + ", the tap does nothing";
            Action run = button != null ? button.onClick.Invoke : Handler(handler);
            if (!tap) { Script(run); return ""; }
            Input.PointerDown(new Vector2(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f));
            Script(run);
            Engine.Frame();
            Input.PointerUp(Input.mousePosition);
            Engine.Frame();
            return "";
        }

        /// <summary>"Component.Method [arg]": that public handler on the scene's instance of the script.</summary>
        public static Action Handler(string handler)
        {
            var words = handler.Split(' ', 2);
            var parts = words[0].Split('.');
            var type = typeof(GameManager).Assembly.GetType(parts[0]) ?? throw new ArgumentException("no script " + parts[0]);
            var instance = Engine.AllObjects.Select(g => g.GetComponent(type)).Where(c => c != null)
                .OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault() ?? throw new ArgumentException("no " + parts[0] + " in the scene");
            var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public).First(m => m.Name == parts[1] && m.GetParameters().Length == words.Length - 1);
            var args = words.Length == 1 ? null : new[] { Arg(method.GetParameters()[0].ParameterType, words[1]) };
            return () => method.Invoke(instance, args);
        }

        /// <summary>Raises a script event; a script's exception is logged, as Unity logs it, and the game goes on.</summary>
        static void Script(Action raise)
        {
            try { raise(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                Engine.Exceptions.Add(inner);
                Debug.Log("Exception: " + inner);
            }
        }

        static object Arg(Type t, string s) =>
            typeof(Component).IsAssignableFrom(t) ? Object(s).GetComponent(t) : t == typeof(GameObject) ? Object(s) : Convert.ChangeType(s, t, Inv);

        /// <summary>What the screen shows: the scene, the open panels and every visible text.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "\npanels:");
            foreach (var g in Engine.AllObjects.Where(g => Shown(g) && (g.name.EndsWith("Panel") || g.name.EndsWith("PopUp") || g.name.EndsWith("Window"))))
                sb.Append(' ').Append(g.name);
            foreach (var t in Engine.AllObjects.Where(Shown).Select(g => g.GetComponent<Text>()).Where(t => t != null && t.enabled && !string.IsNullOrEmpty(t.text)))
                sb.Append("\n  ").Append(Path(t.transform)).Append(": ").Append(t.text);
            return sb.ToString();
        }

        /// <summary>Active and not scaled to nothing (panels open and shut by DOScale).</summary>
        static bool Shown(GameObject g) => g.activeInHierarchy && g.transform.lossyScale.x != 0f;

        static string Path(Transform t) =>
            t.parent == null || t.parent.name == "Canvas" ? t.name : char.IsDigit(t.name[0]) ? Path(t.parent) + "/" + t.name : t.name;
    }
}
