// Stand-in for the Unity engine: UnityEvent, EventSystems (pointer events), Input and Physics driven by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEventBase { }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke() { foreach (var c in calls.ToArray()) c(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke(T0 arg0) { foreach (var c in calls.ToArray()) c(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }

    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public Vector2 position { get; set; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, d) => h.OnPointerClick((PointerEventData)d); } }
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, d) => h.OnPointerDown((PointerEventData)d); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, d) => h.OnPointerUp((PointerEventData)d); } }
        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get { return (h, d) => h.OnPointerEnter((PointerEventData)d); } }
        public static EventFunction<IPointerExitHandler> pointerExitHandler { get { return (h, d) => h.OnPointerExit((PointerEventData)d); } }

        static List<T> Handlers<T>(GameObject go) where T : IEventSystemHandler
        {
            var r = new List<T>();
            if (go == null || !go.activeInHierarchy) return r;
            foreach (var c in go.comps.ToArray())
                if (c is T h && !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled)) r.Add(h);
            return r;
        }
        /// <summary>
        /// A handler that throws stops this call and the exception reaches the caller, whereas
        /// Unity catches and logs each handler's exception and goes on to the next handler.
        /// </summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var hs = Handlers<T>(target);
            foreach (var h in hs) functor(h, eventData);
            return hs.Count > 0;
        }
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            var h = GetEventHandler<T>(root);
            if (h != null) Execute(h, eventData, callbackFunction);
            return h;
        }
        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler { return Handlers<T>(go).Count > 0; }
        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (var t = root != null ? root.transform : null; t != null; t = t.parent)
                if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
            return null;
        }
    }

    public class EventTrigger : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
    }
}

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public class Compass
    {
        public bool enabled { get; set; }
    }

    public static class Input
    {
        static bool down, held, up;
        static readonly List<Touch> touches = new List<Touch>();
        public static Vector3 mousePosition { get; internal set; }
        public static Compass compass { get; } = new Compass();
        /// <summary>
        /// Only button 0 is ever reported in this stub, and only from the scripted tap; Unity
        /// reports every mouse button from the real device.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        // A tap: frame 1 button down and held, touch Began, the target under the ray; frame 2 button up, touch Ended.
        internal static void BeginFrame()
        {
            down = up = false; held = false; touches.Clear();
            Engine.tapTarget = null;
            // Every simulated mouse and touch position is the screen centre, whatever object is
            // being tapped.
            var pos = new Vector2(Screen.width / 2f, Screen.height / 2f);
            if (Engine.tapPhase == 1)
            {
                up = true; Engine.tapPhase = 0;
                touches.Add(new Touch { position = pos, phase = TouchPhase.Ended });
            }
            if (Engine.tapPending != null)
            {
                Engine.tapTarget = Engine.tapPending; Engine.tapPending = null; Engine.tapPhase = 1;
                down = held = true; up = false;
                mousePosition = pos;
                touches.Clear();
                touches.Add(new Touch { position = pos, phase = TouchPhase.Began });
            }
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
    }

    public static class Physics
    {
        /// <summary>
        /// This stub ignores the ray and maxDistance and hits only the collider of the object
        /// tapped this frame, with the point set to that object's position; Unity casts the ray
        /// against the scene's colliders and gives the surface point of the nearest hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            var g = Engine.tapTarget;
            if (g == null || !g.activeInHierarchy) return false;
            var c = (Collider)g.Existing(typeof(Collider));
            if (c == null || !c.enabled) return false;
            hitInfo = new RaycastHit { collider = c, point = g.transform.position };
            return true;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider { }
}
