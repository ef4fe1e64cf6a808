// Stand-in for Unity UI (UnityEngine.UI): graphics and controls keep their values and raise their events; nothing is drawn.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        internal float _alpha = 1f;
        internal bool _interactable = true, _blocksRaycasts = true, _ignoreParentGroups;
        public float alpha { get { return _alpha; } set { _alpha = Mathf.Clamp01(value); } }
        public bool interactable { get { return _interactable; } set { _interactable = value; } }
        public bool blocksRaycasts { get { return _blocksRaycasts; } set { _blocksRaycasts = value; } }
        public bool ignoreParentGroups { get { return _ignoreParentGroups; } set { _ignoreParentGroups = value; } }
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
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public abstract class Graphic : UIBehaviour
    {
        internal Color _color = Color.white;
        internal bool _raycastTarget = true;
        internal Material _material;
        public virtual Color color { get { return _color; } set { _color = value; } }
        public bool raycastTarget { get { return _raycastTarget; } set { _raycastTarget = value; } }
        public virtual Material material { get { return _material; } set { _material = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public abstract class MaskableGraphic : Graphic { }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class Text : MaskableGraphic
    {
        internal string _text = "";
        internal int _fontSize = 14;
        internal TextAnchor _alignment;
        public virtual string text { get { return _text; } set { _text = value ?? ""; } }
        public int fontSize { get { return _fontSize; } set { _fontSize = value; } }
        public TextAnchor alignment { get { return _alignment; } set { _alignment = value; } }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        internal Sprite _sprite;
        internal Type _type;
        internal FillMethod _fillMethod = FillMethod.Radial360;
        internal float _fillAmount = 1f;
        internal bool _preserveAspect;
        public Sprite sprite { get { return _sprite; } set { _sprite = value; } }
        public Sprite overrideSprite { get { return _sprite; } set { _sprite = value; } }
        public Type type { get { return _type; } set { _type = value; } }
        public FillMethod fillMethod { get { return _fillMethod; } set { _fillMethod = value; } }
        public float fillAmount { get { return _fillAmount; } set { _fillAmount = Mathf.Clamp01(value); } }
        public bool preserveAspect { get { return _preserveAspect; } set { _preserveAspect = value; } }
        public void SetNativeSize() { }
    }

    public class RawImage : MaskableGraphic
    {
        internal Texture _texture;
        internal Rect _uvRect = new Rect(0f, 0f, 1f, 1f);
        public Texture texture { get { return _texture; } set { _texture = value; } }
        public Rect uvRect { get { return _uvRect; } set { _uvRect = value; } }
    }

    public class Selectable : UIBehaviour
    {
        internal bool _interactable = true;
        internal Graphic _targetGraphic;
        public bool interactable { get { return _interactable; } set { _interactable = value; } }
        public Graphic targetGraphic { get { return _targetGraphic; } set { _targetGraphic = value; } }
        public Image image { get { return _targetGraphic as Image; } set { _targetGraphic = value; } }

        // Interactable unless a CanvasGroup above says no.
        public virtual bool IsInteractable()
        {
            if (!_interactable) return false;
            for (var t = transform; t != null; t = t.parent)
            {
                var group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled)
                {
                    if (!group.interactable) return false;
                    if (group.ignoreParentGroups) break;
                }
            }
            return true;
        }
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
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        internal bool _isOn;
        internal ToggleEvent _onValueChanged = new ToggleEvent();
        public ToggleEvent onValueChanged { get { return _onValueChanged; } set { _onValueChanged = value; } }
        public bool isOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn == value) return;
                _isOn = value;
                _onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        internal float _minValue, _maxValue = 1f, _value;
        internal bool _wholeNumbers;
        internal SliderEvent _onValueChanged = new SliderEvent();
        public SliderEvent onValueChanged { get { return _onValueChanged; } set { _onValueChanged = value; } }
        public float minValue { get { return _minValue; } set { _minValue = value; this.value = _value; } }
        public float maxValue { get { return _maxValue; } set { _maxValue = value; this.value = _value; } }
        public bool wholeNumbers { get { return _wholeNumbers; } set { _wholeNumbers = value; this.value = _value; } }
        public float value
        {
            get { return _value; }
            set
            {
                float v = Mathf.Clamp(value, _minValue, _maxValue);
                if (_wholeNumbers) v = Mathf.Round(v);
                if (v == _value) return;
                _value = v;
                _onValueChanged.Invoke(v);
            }
        }
        public float normalizedValue
        {
            get { return _maxValue == _minValue ? 0f : (_value - _minValue) / (_maxValue - _minValue); }
            set { this.value = Mathf.Lerp(_minValue, _maxValue, value); }
        }
    }

    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }
        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        internal string _text = "";
        internal int _characterLimit;
        internal OnChangeEvent _onValueChanged = new OnChangeEvent();
        internal SubmitEvent _onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged { get { return _onValueChanged; } set { _onValueChanged = value; } }
        public SubmitEvent onEndEdit { get { return _onEndEdit; } set { _onEndEdit = value; } }
        public int characterLimit { get { return _characterLimit; } set { _characterLimit = value; } }
        public string text
        {
            get { return _text; }
            set
            {
                value = value ?? "";
                if (_characterLimit > 0 && value.Length > _characterLimit) value = value.Substring(0, _characterLimit);
                if (value == _text) return;
                _text = value;
                _onValueChanged.Invoke(value);
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        internal RectTransform _content, _viewport;
        internal bool _horizontal = true, _vertical = true;
        internal Vector2 _normalizedPosition = new Vector2(0f, 1f);
        internal ScrollRectEvent _onValueChanged = new ScrollRectEvent();
        [NonSerialized] internal Vector2 _velocity;
        public RectTransform content { get { return _content; } set { _content = value; } }
        public RectTransform viewport { get { return _viewport; } set { _viewport = value; } }
        public bool horizontal { get { return _horizontal; } set { _horizontal = value; } }
        public bool vertical { get { return _vertical; } set { _vertical = value; } }
        public ScrollRectEvent onValueChanged { get { return _onValueChanged; } set { _onValueChanged = value; } }
        public Vector2 velocity { get { return _velocity; } set { _velocity = value; } }
        public void StopMovement() { _velocity = Vector2.zero; }
        public Vector2 normalizedPosition
        {
            get { return _normalizedPosition; }
            set
            {
                if (value == _normalizedPosition) return;
                _normalizedPosition = value;
                _onValueChanged.Invoke(value);
            }
        }
        public float horizontalNormalizedPosition { get { return _normalizedPosition.x; } set { normalizedPosition = new Vector2(value, _normalizedPosition.y); } }
        public float verticalNormalizedPosition { get { return _normalizedPosition.y; } set { normalizedPosition = new Vector2(_normalizedPosition.x, value); } }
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
