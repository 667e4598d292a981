// What a scene file holds, written as code: objects, components and inspector values.
// Fill plays the generic part: every plain field that no builder set gets an object named after
// the field (found by that name if the scene has one), as the scene's references would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public static class Build
    {
        static Transform canvas;
        static Transform Canvas => canvas != null ? canvas : (canvas = Node("Canvas").transform);

        public static GameObject Node(string name, Transform parent = null, params Type[] components)
        {
            var g = new GameObject(name, components);
            if (parent != null) g.transform.SetParent(parent, false);
            return g;
        }

        /// <summary>A UI object as the scripts reach it: an Image, a Text, a Button and an Outline, with kids children of its own.</summary>
        public static GameObject UI(string name, Transform parent = null, int kids = 0)
        {
            var g = Node(name, parent ?? Canvas, typeof(Image), typeof(Text), typeof(Button), typeof(Outline));
            Kids(g, kids);
            return g;
        }

        /// <summary>Adds n UI children (named 0, 1, ...), each with the given number of children of its own.</summary>
        public static GameObject Kids(GameObject g, int n, params int[] deeper)
        {
            for (int i = 0; i < n; i++) UI(i.ToString(), g.transform, 0);
            if (deeper.Length > 0) foreach (Transform c in g.transform) Kids(c.gameObject, deeper[0], deeper.Skip(1).ToArray());
            return g;
        }

        /// <summary>The scene's Main Camera, above the board's centre looking down.</summary>
        public static GameObject Camera()
        {
            var cam = Node("Main Camera", null, typeof(UnityEngine.Camera));
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 11.5f, 0);
            cam.transform.eulerAngles = new Vector3(90, 0, 0);
            return cam;
        }

        /// <summary>Wires a button to handlers ("ButtonHandler.OnClickSound", "WheelScript.ToggleWheel 1"), as the
        /// inspector does: its onClick runs them, and `click` on one of them taps this button.</summary>
        public static void Wire(GameObject g, params string[] handlers)
        {
            var wiring = g.GetComponent<Wiring>() ?? g.AddComponent<Wiring>();
            foreach (var h in handlers)
            {
                wiring.Handlers.Add(h);
                g.GetComponent<Button>().onClick.AddListener(() => Game.Handler(h)());
            }
        }

        public static Texture2D Blank(int w = 64, int h = 64) => new Texture2D(w, h);
        public static Sprite BlankSprite() => Sprite.Create(Blank(), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
        public static Mesh BlankMesh(Vector3 size) => new Mesh { bounds = new Bounds(Vector3.zero, size) };

        public static T[] Many<T>(int n, Func<int, T> make) => Enumerable.Range(0, n).Select(make).ToArray();

        public static GameObject Find(string name) =>
            Engine.AllObjects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();

        static bool IsProjectType(Type t) => t.Assembly.GetName().Name == "Assembly-CSharp";

        /// <summary>Fills what the scene's references would: every null serialized field of the project's scripts.</summary>
        public static void Fill()
        {
            foreach (var c in Engine.AllObjects.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(c => IsProjectType(c.GetType())).ToList())
                for (var t = c.GetType(); t != null && IsProjectType(t); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.IsInitOnly || f.IsNotSerialized) continue;
                        if (f.GetValue(c) is object v && !(v is UnityEngine.Object o && !o)) continue;
                        var value = Make(f.FieldType, f.Name);
                        if (value != null) f.SetValue(c, value);
                    }
        }

        static object Make(Type t, string name)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            if (t == typeof(GameObject)) return Find(name) ?? UI(name);
            if (t == typeof(Texture2D) || t == typeof(Texture)) return Blank();
            if (t == typeof(Sprite)) return BlankSprite();
            if (t == typeof(Mesh)) return BlankMesh(Vector3.one);
            if (t == typeof(Material)) return new Material();
            if (t == typeof(PhysicMaterial)) return new PhysicMaterial(name);
            if (typeof(Component).IsAssignableFrom(t))
            {
                if (IsProjectType(t)) return Engine.AllObjects.Select(g => g.GetComponent(t)).FirstOrDefault(x => x != null);
                var g = Find(name) ?? UI(name);
                return g.GetComponent(t) ?? g.AddComponent(t);
            }
            if (t.IsClass && !IsProjectType(t)) return null;
            if (t.IsClass && t.GetCustomAttribute<SerializableAttribute>() != null && t.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(t);
            return null;
        }
    }

    /// <summary>The handlers a button is wired to (Build.Wire).</summary>
    public class Wiring : MonoBehaviour
    {
        public readonly List<string> Handlers = new List<string>();
    }
}
