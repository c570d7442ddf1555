// Stand-in for the Unity engine: RectTransform, Canvas and the UnityEngine.UI components (state only, nothing is drawn).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        Vector2 size = new Vector2(100f, 100f), pivotF = new Vector2(0.5f, 0.5f), aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition { get { return new Vector2(lp.x, lp.y); } set { lp = new Vector3(value.x, value.y, lp.z); } }
        public Vector3 anchoredPosition3D { get { return lp; } set { lp = value; } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 pivot { get { return pivotF; } set { pivotF = value; } }
        public Vector2 anchorMin { get { return aMin; } set { aMin = value; } }
        public Vector2 anchorMax { get { return aMax; } set { aMax = value; } }
        public Rect rect { get { return new Rect(-pivotF.x * size.x, -pivotF.y * size.y, size.x, size.y); } }
    }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public RenderMode renderMode { get; set; }
        public float scaleFactor { get; set; } = 1f;
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f)) : (Vector3)screenPoint;
            worldPoint.z = rect.position.z;
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }
    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string t = "";
        public string text { get { return t; } set { t = value ?? ""; } }
        public int fontSize { get; set; } = 14;
        public bool supportRichText { get; set; } = true;
        public float preferredWidth { get { return t.Length * fontSize * 0.5f; } }
        public float preferredHeight { get { return fontSize * 1.2f; } }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public float fillAmount { get; set; } = 1f;
        public void SetNativeSize() { if (sprite != null && sprite.rect.width > 0f) rectTransform.sizeDelta = sprite.rect.size; }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent click = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return click; } set { click = value; } }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) click.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        bool on;
        ToggleGroup grp;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group
        {
            get { return grp; }
            set { if (grp != null) grp.toggles.Remove(this); grp = value; if (grp != null) { grp.toggles.Add(this); if (on) grp.Notify(this); } }
        }
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                if (!value && grp != null && !grp.allowSwitchOff && grp.toggles.TrueForAll(x => x == this || !x.on)) return;
                on = value;
                if (on && grp != null) grp.Notify(this);
                onValueChanged.Invoke(on);
            }
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }
        internal void Notify(Toggle t) { foreach (var x in toggles.ToArray()) if (x != t && x.isOn) { toggles.Remove(t); x.isOn = false; toggles.Add(t); } }
        public void SetAllTogglesOff() { bool a = allowSwitchOff; allowSwitchOff = true; foreach (var x in toggles.ToArray()) x.isOn = false; allowSwitchOff = a; }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        float v, min, max = 1f;
        public RectTransform fillRect;
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue { get { return min; } set { min = value; this.value = v; } }
        public float maxValue { get { return max; } set { max = value; this.value = v; } }
        public bool wholeNumbers { get; set; }
        public float value
        {
            get { return v; }
            set
            {
                float n = Mathf.Clamp(value, min, max);
                if (wholeNumbers) n = Mathf.RoundToInt(n);
                if (n == v) return;
                v = n;
                onValueChanged.Invoke(v);
            }
        }
        public float normalizedValue { get { return max == min ? 0f : (v - min) / (max - min); } set { this.value = min + (max - min) * value; } }
    }

    public class Scrollbar : Selectable
    {
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        float v;
        public ScrollEvent onValueChanged = new ScrollEvent();
        public float value { get { return v; } set { float n = Mathf.Clamp01(value); if (n == v) return; v = n; onValueChanged.Invoke(v); } }
        public float size { get; set; } = 1f;
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        public RectTransform content;
        public RectTransform viewport;
        public Scrollbar verticalScrollbar;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public Vector2 normalizedPosition { get { return new Vector2(0f, verticalNormalizedPosition); } }
        public float verticalNormalizedPosition
        {
            get { return verticalScrollbar != null ? verticalScrollbar.value : 1f; }
            set { if (verticalScrollbar != null) verticalScrollbar.value = value; onValueChanged.Invoke(normalizedPosition); }
        }
        public void StopMovement() { }
    }

    public class InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        string t = "";
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        public int characterLimit { get; set; }
        public string text
        {
            get { return t; }
            set
            {
                var n = value ?? "";
                if (characterLimit > 0 && n.Length > characterLimit) n = n.Substring(0, characterLimit);
                if (n == t) return;
                t = n;
                onValueChanged.Invoke(t);
            }
        }
        internal void SetTextFromHost(string s) { text = s; onEndEdit.Invoke(t); }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [Serializable]
        public class OptionData
        {
            public string text;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        int v;
        public List<OptionData> options = new List<OptionData>();
        public DropdownEvent onValueChanged = new DropdownEvent();
        public int value
        {
            get { return v; }
            set
            {
                int n = Mathf.Clamp(value, 0, Math.Max(0, options.Count - 1));
                if (n == v) return;
                v = n;
                onValueChanged.Invoke(v);
            }
        }
        public void ClearOptions() { options.Clear(); v = 0; }
        public void AddOptions(List<string> o) { foreach (var s in o) options.Add(new OptionData(s)); }
        public void RefreshShownValue() { }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
}
