// Stand-in for Unity's UI package (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events)
// and for UnityEngine.Event / EventType (the IMGUI event that LessButton.OnGUI reads).
// Covers what the scripts use: Text, Image, Button, Slider, InputField, Dropdown, Outline and
// Selectable.IsPressed. Nothing is drawn: the components keep their state (text, colour,
// sprite, value, interactable) and fire their events as Unity does.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { foreach (var call in calls.ToArray()) call(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0) { foreach (var call in calls.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        string m_Text = "";
        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;

        /// <summary>True while the pointer is held on this object or one of its children
        /// (the stand-in's Input.pointerHeldObject, set by the example's press / release).</summary>
        protected virtual bool IsPressed()
        {
            if (!IsActive() || !interactable || Input.pointerHeldObject == null) return false;
            for (var t = Input.pointerHeldObject.transform; t != null; t = t.parent)
                if (t == transform) return true;
            return false;
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        float m_Min, m_Max = 1f, m_Value;

        public float minValue { get => m_Min; set { m_Min = value; Set(m_Value); } }
        public float maxValue { get => m_Max; set { m_Max = value; Set(m_Value); } }
        public float value { get => m_Value; set => Set(value); }

        void Set(float input)
        {
            float v = input < m_Min ? m_Min : input > m_Max ? m_Max : input;
            if (v == m_Value) return;
            m_Value = v;
            onValueChanged.Invoke(v);
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        string m_Text = "";

        public string text
        {
            get => m_Text;
            set
            {
                value ??= "";
                if (value == m_Text) return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }

        public List<OptionData> options = new List<OptionData>();
        public DropdownEvent onValueChanged = new DropdownEvent();
        Text m_Caption;
        int m_Value;

        /// <summary>The Text that shows the chosen option; made as a child "Label" when the
        /// scene gave none.</summary>
        public Text captionText
        {
            get
            {
                if (m_Caption == null)
                {
                    var label = new GameObject("Label");
                    label.transform.SetParent(transform, false);
                    m_Caption = label.AddComponent<Text>();
                    if (options.Count > 0) m_Caption.text = options[m_Value].text;
                }
                return m_Caption;
            }
            set => m_Caption = value;
        }

        public int value
        {
            get => m_Value;
            set
            {
                if (value == m_Value || options.Count == 0) return;
                m_Value = value < 0 ? 0 : value >= options.Count ? options.Count - 1 : value;
                RefreshShownValue();
                onValueChanged.Invoke(m_Value);
            }
        }

        public void RefreshShownValue()
        {
            captionText.text = options.Count > 0 ? options[m_Value].text : "";
        }
    }

    public class Outline : UIBehaviour { }
}

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, Repaint = 7, Layout = 8 }

    /// <summary>The IMGUI event being handled in OnGUI. Stand-in: whoever drives the frames
    /// sets <see cref="current"/> (a MouseDown when the pointer goes down); it is never null.</summary>
    public class Event
    {
        public EventType type = EventType.Layout;
        public Vector2 mousePosition;
        public Event() { }
        public Event(EventType type) { this.type = type; }
        public static Event current { get; set; } = new Event(EventType.Layout);
    }
}
