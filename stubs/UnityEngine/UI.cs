// Stand-in for Unity UI (UnityEngine.UI): graphics and controls keep their values and raise their events; nothing is drawn.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        internal float _alpha = 1f;
        public float alpha { get { return _alpha; } set { _alpha = Mathf.Clamp01(value); } }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public abstract class Graphic : UIBehaviour
    {
        internal Color _color = Color.white;
        public virtual Color color { get { return _color; } set { _color = value; } }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        internal string _text = "";
        public virtual string text { get { return _text; } set { _text = value ?? ""; } }
    }

    public class Image : MaskableGraphic
    {
        internal Sprite _sprite;
        internal float _fillAmount = 1f;
        public Sprite sprite { get { return _sprite; } set { _sprite = value; } }
        public float fillAmount { get { return _fillAmount; } set { _fillAmount = Mathf.Clamp01(value); } }
    }

    public class RawImage : MaskableGraphic
    {
        internal Texture _texture;
        public Texture texture { get { return _texture; } set { _texture = value; } }
    }

    public class Selectable : UIBehaviour
    {
        internal bool _interactable = true;
        public bool interactable { get { return _interactable; } set { _interactable = value; } }
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        internal ButtonClickedEvent _onClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return _onClick; } set { _onClick = value; } }
    }

    public class Toggle : Selectable
    {
        internal bool _isOn;
        /// <summary>
        /// Only stores the value; unlike Unity's Toggle, no onValueChanged event is raised.
        /// </summary>
        public bool isOn { get { return _isOn; } set { _isOn = value; } }
    }

    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        internal float _minValue = 0f, _maxValue = 1f, _value;
        /// <summary>
        /// Clamped as in Unity, but no onValueChanged is raised and there is no whole-number
        /// rounding.
        /// </summary>
        public float value { get { return _value; } set { _value = Mathf.Clamp(value, _minValue, _maxValue); } }
    }

    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }
    }

    public class ScrollRect : UIBehaviour
    {
        internal RectTransform _content;
        internal float _verticalNormalizedPosition = 1f;
        public RectTransform content { get { return _content; } set { _content = value; } }
        /// <summary>
        /// Stored as given; Unity's setter also moves the content to match, which this stub
        /// doesn't.
        /// </summary>
        public float verticalNormalizedPosition { get { return _verticalNormalizedPosition; } set { _verticalNormalizedPosition = value; } }
        /// <summary>
        /// Empty: there is no scroll velocity to zero, unlike Unity.
        /// </summary>
        public void StopMovement() { }
    }
}

namespace UnityEngine.UI.Extensions
{
    // Stand-in for Unity UI Extensions' occlusion helper: the list needs only Init().
    public class UI_ScrollRectOcclusion : MonoBehaviour
    {
        [NonSerialized] internal bool _initialized;
        public void Init() { _initialized = true; }
    }
}
