// Stand-in of Unity's UI and events (UnityEngine.UI, UnityEngine.Events): the values the scripts
// set and the button events the host fires. No drawing: the host's `screen` lists the texts.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke()
        {
            foreach (var l in listeners.ToArray())
                try { l(); }
                catch (Exception e) { Engine.Fail(e); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Image image => GetComponent<Image>();
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        float v;
        public float value { get => v; set => v = Math.Clamp(value, 0f, 1f); }
    }

    public class InputField : Selectable
    {
        string value = "";
        /// <summary>The Text that shows what was typed (the scene list sets it); it follows `text`.</summary>
        public Text textComponent { get; set; }
        public string text
        {
            get => value;
            set { this.value = value ?? ""; if (textComponent != null) textComponent.text = this.value; }
        }
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content { get; set; }
    }
}
