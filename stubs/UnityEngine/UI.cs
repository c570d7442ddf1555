// Stand-in for the Unity engine: RectTransform, Canvas and the UnityEngine.UI components (state only, nothing is drawn).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        Vector2 size = new Vector2(100f, 100f), pivotF = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition { get { return new Vector2(lp.x, lp.y); } set { lp = new Vector3(value.x, value.y, lp.z); } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 pivot { get { return pivotF; } set { pivotF = value; } }
        public Rect rect { get { return new Rect(-pivotF.x * size.x, -pivotF.y * size.y, size.x, size.y); } }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// Unity returns false when the screen ray misses the rectangle's plane and projects onto
        /// that plane; this stub always returns true, converts with the camera at depth 0 (or takes
        /// the point as is without one) and only copies the rectangle's z.
        /// </summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f)) : (Vector3)screenPoint;
            worldPoint.z = rect.position.z;
            return true;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }
    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string t = "";
        public string text { get { return t; } set { t = value ?? ""; } }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public void SetNativeSize() { if (sprite != null && sprite.rect.width > 0f) rectTransform.sizeDelta = sprite.rect.size; }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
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
        public ToggleEvent onValueChanged = new ToggleEvent();
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(on);
            }
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour { }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        float v, min, max = 1f;
        public RectTransform fillRect;
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue { get { return min; } set { min = value; this.value = v; } }
        public float maxValue { get { return max; } set { max = value; this.value = v; } }
        public float value
        {
            get { return v; }
            set
            {
                float n = Mathf.Clamp(value, min, max);
                if (n == v) return;
                v = n;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        float v;
        public float value { get { return v; } set { v = Mathf.Clamp01(value); } }
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        public RectTransform content;
        public RectTransform viewport;
        public Scrollbar verticalScrollbar;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
    }

    public class InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        string t = "";
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        public string text
        {
            get { return t; }
            set
            {
                var n = value ?? "";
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
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// Unity recalculates the layout of the root and its children here; this stub does nothing,
        /// so sizes stay as last set.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}
