// Stand-in for the Unity engine: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour, attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal string nameF = "";
        internal bool destroyed;

        public string name
        {
            get { var c = this as Component; return c != null && c.go != null ? c.go.nameF : nameF; }
            set { var c = this as Component; if (c != null && c.go != null) c.go.nameF = value; else nameF = value; }
        }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return id; }

        // a component made with new has no object behind it: Unity compares it equal to null
        static bool Alive(Object o) { return (object)o != null && !o.destroyed && !(o is Component c && c.go == null); }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b)
        {
            if ((object)a == null || (object)b == null) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        internal Object CloneAsset() { var c = (Object)MemberwiseClone(); c.id = ++nextId; return c; }

        public static Object Instantiate(Object original) { return Engine.Instantiate(original, null); }
        public static Object Instantiate(Object original, Transform parent) { return Engine.Instantiate(original, parent); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.ScheduleDestroy(obj, t); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (Alive(obj)) Engine.DoDestroy(obj); }
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var root in EngineHost.roots)
            {
                var found = root.GetComponentsInChildren(typeof(T), false);
                if (found.Length > 0) return (T)(Object)found[0];
            }
            return null;
        }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.go;
            // A component or a child object marks its root as kept, unlike Unity, which applies
            // DontDestroyOnLoad only to root objects and otherwise logs a warning.
            if (go != null) go.transform.root.go.dontDestroy = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal Transform tr;
        internal readonly List<Component> comps = new List<Component>();
        internal bool activeF = true, placeholder, asset, dontDestroy;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool register)
        {
            nameF = name;
            // Every object gets a RectTransform here, unlike Unity, where a new GameObject has a
            // plain Transform.
            tr = new RectTransform();
            tr.go = this;
            comps.Add(tr);
            if (register) Engine.AddRoot(this);
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted, unlike Unity, which throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeF; } }
        public bool activeInHierarchy { get { return activeF && (tr.parentT == null || tr.parentT.go == null || tr.parentT.go.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            if (activeF == value) return;
            bool before = activeInHierarchy;
            activeF = value;
            if (before != activeInHierarchy) Engine.Propagate(this, !before);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return Engine.Attach(this, componentType, true); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            var c = Existing(type);
            if (c != null) return c;
            // On a placeholder object, a missing concrete component is created and returned,
            // unlike Unity, where GetComponent never adds a component and gives null.
            if (placeholder && !destroyed && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            return null;
        }
        // a live component of that type, never a placeholder's added one
        internal Component Existing(Type type)
        {
            foreach (var c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var a = GetComponentsInChildren(type, includeInactive);
            if (a.Length > 0) return a[0];
            // This falls back to GetComponent, so a placeholder also gets the component added
            // here.
            return placeholder && (includeInactive || activeInHierarchy) ? GetComponent(type) : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var r = new List<Component>();
            Collect(this, type, includeInactive, r);
            return r.ToArray();
        }
        static void Collect(GameObject g, Type type, bool inactive, List<Component> r)
        {
            if (!inactive && !g.activeInHierarchy) return;
            foreach (var c in g.comps) if (type.IsInstanceOfType(c) && !c.destroyed) r.Add(c);
            foreach (var ch in g.tr.children.ToArray()) Collect(ch.go, type, inactive, r);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;
        internal Action[] loop;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go != null ? go.tr : this as Transform; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        bool enabledF = true;
        public bool enabled
        {
            get { return enabledF; }
            set
            {
                if (enabledF == value) return;
                enabledF = value;
                if (go != null && awoken && go.activeInHierarchy && this is MonoBehaviour m) Engine.Call(m, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return enabledF && go != null && !destroyed && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 lp = Vector3.zero, ls = Vector3.one;
        internal Quaternion lr = Quaternion.identity;

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return parentT != null ? parentT.TransformPoint(lp) : lp; }
            set { lp = parentT != null ? parentT.InverseTransformPoint(value) : value; }
        }
        public Quaternion rotation
        {
            get { return parentT != null ? parentT.rotation * lr : lr; }
            set { lr = parentT != null ? Quaternion.Inverse(parentT.rotation) * value : value; }
        }
        public Vector3 lossyScale { get { return parentT != null ? Vector3.Scale(parentT.lossyScale, ls) : ls; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            var l = lp + lr * Vector3.Scale(ls, p);
            return parentT != null ? parentT.TransformPoint(l) : l;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var l = parentT != null ? parentT.InverseTransformPoint(p) : p;
            var v = Quaternion.Inverse(lr) * (l - lp);
            return new Vector3(Div(v.x, ls.x), Div(v.y, ls.y), Div(v.z, ls.z));
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool before = go != null && go.activeInHierarchy;
            if (parentT != null) parentT.children.Remove(this);
            else if (go != null) Engine.RemoveRoot(go);
            parentT = p;
            if (p != null) p.children.Add(this);
            else if (go != null && !go.asset) Engine.AddRoot(go);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                var ps = p != null ? p.lossyScale : Vector3.one;
                ls = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            if (go != null && before != go.activeInHierarchy) Engine.Propagate(go, !before);
        }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in t.children) if (c.go != null && c.go.nameF == part && !c.go.destroyed) { next = c; break; }
                // Under a placeholder, a missing path part is created as a new placeholder child,
                // unlike Unity, whose Find returns null.
                if (next == null && t.go != null && t.go.placeholder) next = Engine.MakePlaceholder(part, t).tr;
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string n) { return Find(n); }

        public void Rotate(Vector3 eulers) { lr = lr * Quaternion.Euler(eulers); }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d);
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
