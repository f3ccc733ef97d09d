// Stand-in for the Unity engine's UI (UnityEngine.UI): texts, images, buttons and sliders as plain
// components; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
        internal UnityEvent Copy()
        {
            var copy = (UnityEvent)MemberwiseClone();
            copy.listeners = new List<UnityAction>(listeners);
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    public class Selectable : Behaviour
    {
        Image target;
        /// <summary>The image the control tints; the Image on its own object unless another is set.</summary>
        public Image image { get => target ? target : GetComponent<Image>(); set => target = value; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        internal override void Cloned() { onClick = (ButtonClickedEvent)onClick.Copy(); }
    }

    public class Slider : Selectable
    {
        public float value;
        public float maxValue = 1;
    }
}
