// Stand-in for Unity's Input, Touch, KeyCode and Camera. The pointer is set by whoever drives
// the frames (PointerDown / PointerMove / PointerUp, SetTouches); a pointer down over a collider
// sends OnMouseDown, then OnMouseDrag each held frame and OnMouseUp, to that object's scripts.
// Camera: a plain orthographic projection along the camera's forward (top-down in the game).
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
        public int fingerId, tapCount;
    }
    public enum KeyCode { None, Mouse0 }

    public static class Input
    {
        static Vector3 mouse;
        static bool held, downThisFrame, upThisFrame;
        static Touch[] _touches = new Touch[0];
        static GameObject mouseTarget;
        /// <summary>Stand-in only: the UI object the pointer is held on (Selectable.IsPressed).</summary>
        public static GameObject pointerHeldObject;

        public static Vector3 mousePosition => mouse;
        public static bool GetKey(KeyCode k) => k == KeyCode.Mouse0 && held;
        public static bool GetKeyDown(KeyCode k) => k == KeyCode.Mouse0 && downThisFrame;
        public static bool GetKeyUp(KeyCode k) => k == KeyCode.Mouse0 && upThisFrame;
        public static int touchCount => _touches.Length;
        public static Touch GetTouch(int i) => _touches[i];

        /// <summary>Stand-in only: the finger goes down at a screen point.</summary>
        public static void PointerDown(Vector2 p)
        {
            mouse = p; held = true; downThisFrame = true;
            _touches = new[] { new Touch { position = p, phase = TouchPhase.Began, tapCount = 1 } };
            Event.current = new Event { type = EventType.MouseDown, mousePosition = p };
        }
        /// <summary>Stand-in only: the held finger moves to a screen point.</summary>
        public static void PointerMove(Vector2 p)
        {
            var d = p - (Vector2)mouse;
            mouse = p;
            if (held) _touches = new[] { new Touch { position = p, deltaPosition = d, phase = TouchPhase.Moved, tapCount = 1 } };
            Event.current = new Event { type = held ? EventType.MouseDrag : EventType.MouseMove, mousePosition = p };
        }
        /// <summary>Stand-in only: the finger is lifted at a screen point.</summary>
        public static void PointerUp(Vector2 p)
        {
            mouse = p; held = false; upThisFrame = true; pointerHeldObject = null;
            _touches = new[] { new Touch { position = p, phase = TouchPhase.Ended, tapCount = 1 } };
            Event.current = new Event { type = EventType.MouseUp, mousePosition = p };
        }
        /// <summary>Stand-in only: set the fingers on the screen (two-finger gestures).</summary>
        public static void SetTouches(params Touch[] t) { _touches = t; }

        internal static void Reset() { mouse = Vector3.zero; held = downThisFrame = upThisFrame = false; _touches = new Touch[0]; mouseTarget = null; pointerHeldObject = null; }

        internal static void DeliverMouseEvents()
        {
            if (downThisFrame && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(mouse), out var hit, Mathf.Infinity))
            {
                mouseTarget = hit.collider.gameObject;
                Engine.SendEvent(mouseTarget, "OnMouseDown");
            }
            if (mouseTarget != null && held && !downThisFrame) Engine.SendEvent(mouseTarget, "OnMouseDrag");
            if (mouseTarget != null && upThisFrame)
            {
                var t = mouseTarget; mouseTarget = null;
                Engine.SendEvent(t, "OnMouseUp");
            }
        }
        internal static void EndFrame()
        {
            downThisFrame = upThisFrame = false;
            Event.current = new Event(EventType.Repaint);
            if (_touches.Length > 0 && _touches.All(t => t.phase == TouchPhase.Ended)) _touches = new Touch[0];
            else for (int i = 0; i < _touches.Length; i++) if (_touches[i].phase == TouchPhase.Began || _touches[i].phase == TouchPhase.Moved) { _touches[i].phase = TouchPhase.Stationary; _touches[i].deltaPosition = Vector2.zero; }
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, orthographicSize = 10f;
        public static Camera main => Object.FindObjectsOfType<Camera>().Where(c => c.enabled).OrderBy(c => c.tag == "MainCamera" ? 0 : 1).FirstOrDefault();

        float Unit => 2f * orthographicSize / Screen.height;
        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            transform.position + transform.right * ((p.x - Screen.width / 2f) * Unit) + transform.up * ((p.y - Screen.height / 2f) * Unit) + transform.forward * p.z;
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var d = p - transform.position;
            return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) / Unit, Screen.height / 2f + Vector3.Dot(d, transform.up) / Unit, Vector3.Dot(d, transform.forward));
        }
        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward);
    }
}
