/*
 * Attaches one listener component per GameObject and forwards Unity pointer click, down and up
 * events to assignable delegates, each of which receives the listener's own GameObject. With the
 * press effect on, a press shrinks the object to 90% of its scale, and release restores the scale
 * saved when it was pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventTriggerListener : EventTrigger
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onUp;
    public bool isShowClickEffect;//按下时缩小
    bool pressed;
    Vector3 scale;

    /// <summary>
    /// Reuses any listener already on the object, so repeated calls share one component, and
    /// assigning onClick again replaces the earlier handler rather than adding to it.
    /// </summary>
    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        return listener;
    }

    public static EventTriggerListener Get(GameObject go, bool isShowClickEffect)
    {
        EventTriggerListener listener = Get(go);
        listener.isShowClickEffect = isShowClickEffect;
        return listener;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        // The pressed guard stops a second down, arriving before an up, from saving the already
        // shrunk scale.
        if (isShowClickEffect && !pressed)
        {
            pressed = true;
            scale = transform.localScale;
            transform.localScale = scale * 0.9f;
        }
        if (onDown != null)
        {
            onDown(gameObject);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (pressed)
        {
            pressed = false;
            transform.localScale = scale;
        }
        if (onUp != null)
        {
            onUp(gameObject);
        }
    }
}
