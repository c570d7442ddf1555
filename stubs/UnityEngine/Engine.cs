// Stand-in for the Unity engine: the player loop on simulated time, object lifecycle, coroutines, and the host's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float frameTime = 1f / 30f;
        public static List<string> log = new List<string>();
        static string dataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "unity-standin-data");

        public static string persistentDataPath
        {
            get { return dataPath; }
            set { dataPath = value; PlayerPrefs.Reload(); }
        }
        public static IEnumerable<GameObject> roots { get { return Engine.SceneRoots(); } }

        public static void Reset()
        {
            foreach (var b in Engine.behaviours.ToArray()) if (b.awoken && !b.destroyed) Engine.Call(b, "OnApplicationQuit");
            foreach (var g in Engine.roots.ToArray()) Engine.DoDestroy(g);
            Engine.roots.Clear(); Engine.behaviours.Clear(); Engine.startQueue.Clear(); Engine.coroutines.Clear(); Engine.invokes.Clear(); Engine.destroys.Clear();
            Engine.now = 0; Engine.fixedNow = 0; Engine.target = 0; Engine.frame = 0;
            Time.time = 0f; Time.deltaTime = 0f;
            Time.fixedTime = 0f;
            Engine.guiPress = null; Engine.guiPending = null; Engine.tapPending = null; Engine.tapPhase = 0;
            Input.BeginFrame();
            Engine.pendingScene = null; Engine.pendingOp = null; Resources.cache.Clear(); Camera.cached = null;
            lock (log) log.Clear();
            PlayerPrefs.Reload();
        }
        public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }
        public static void RegisterArrayCount(string componentTypeName, string fieldName, int count) { Engine.arrayCounts[componentTypeName + "." + fieldName] = count; }
        // prefab data other than array counts: fills the Resources.Load template of that path (a path ending in / : of each template in that folder)
        public static void RegisterPrefab(string path, Action<GameObject> fill) { Engine.prefabs[path] = fill; }

        public static void Advance(float seconds)
        {
            Engine.target += seconds;
            while (Engine.now < Engine.target - 1e-7) Engine.Step();
        }
        public static bool RunUntil(Func<bool> condition, float maxSeconds)
        {
            if (condition()) return true;
            double end = Engine.now + maxSeconds;
            while (Engine.now < end - 1e-7)
            {
                Engine.Step();
                if (condition()) { Engine.target = Engine.now; return true; }
            }
            Engine.target = Engine.now;
            return false;
        }

        public static GameObject Find(string path) { return Engine.FindActive(path); }

        public static void Click(GameObject go) { Pointer(go, EventSystems.ExecuteEvents.pointerClickHandler); }
        public static void Down(GameObject go) { Pointer(go, EventSystems.ExecuteEvents.pointerDownHandler); }
        public static void Up(GameObject go) { Pointer(go, EventSystems.ExecuteEvents.pointerUpHandler); }
        /// <summary>
        /// Unlike Unity's EventSystem, which raycasts from the pointer position and can be blocked
        /// by whatever lies on top, the event goes straight to go through
        /// ExecuteEvents.ExecuteHierarchy; only an inactive go is refused. The FlushDestroys after
        /// it makes the handler's Destroy calls take effect at once, not at the end of the frame as
        /// in Unity.
        /// </summary>
        static void Pointer<T>(GameObject go, EventSystems.ExecuteEvents.EventFunction<T> f) where T : EventSystems.IEventSystemHandler
        {
            if (!go.activeInHierarchy) throw new InvalidOperationException(go.name + " is not active");
            var data = new EventSystems.PointerEventData(EventSystems.EventSystem.current) { position = Input.mousePosition, pointerPress = go, pointerEnter = go };
            Engine.Guard(() => EventSystems.ExecuteEvents.ExecuteHierarchy(go, data, f));
            Engine.FlushDestroys();
        }
        public static void Tap(GameObject go)
        {
            if (go.GetComponent<Collider>() == null) go.AddComponent<BoxCollider>();
            Engine.tapPending = go;
        }
        public static void PressGui(string label) { Engine.guiPending = label; }
        public static void Type(GameObject go, string text)
        {
            var d = (UI.Dropdown)go.Existing(typeof(UI.Dropdown));
            if (d != null) { Pick(d, text); return; }
            var f = go.GetComponent<UI.InputField>();
            if (f == null) throw new InvalidOperationException(go.name + " has no InputField");
            Engine.Guard(() => f.SetTextFromHost(text));
            Engine.FlushDestroys();
        }

        // the player opens a Dropdown and picks the option with that text
        static void Pick(UI.Dropdown d, string text)
        {
            if (!d.interactable) throw new InvalidOperationException(d.name + " is not interactable");
            int i = d.options.FindIndex(o => o.text == text);
            if (i < 0) throw new InvalidOperationException(d.name + " has no option " + text);
            Engine.Guard(() => d.value = i);
            Engine.FlushDestroys();
        }

        public static string Screen(GameObject root)
        {
            var sb = new StringBuilder();
            if (root != null && root.activeInHierarchy) Engine.Print(root, 0, sb);
            return sb.ToString();
        }
    }

    internal sealed class InvokeEntry { public MonoBehaviour owner; public string method; public double due; public float rate; }

    internal static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, int> arrayCounts = new Dictionary<string, int>();
        internal static readonly Dictionary<string, Action<GameObject>> prefabs = new Dictionary<string, Action<GameObject>>();
        internal static double now, fixedNow, target;
        internal static int frame;
        internal static string guiPending, guiPress;
        internal static GameObject tapPending, tapTarget;
        internal static int tapPhase;
        internal static string pendingScene;
        internal static AsyncOperation pendingOp;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly HashSet<Type> filling = new HashSet<Type>();

        internal static IEnumerable<GameObject> SceneRoots() { return roots.Where(g => !g.destroyed).ToArray(); }
        internal static void AddRoot(GameObject g) { if (!roots.Contains(g)) roots.Add(g); }
        internal static void RemoveRoot(GameObject g) { roots.Remove(g); }

        // ---------- player loop ----------
        internal static void Step()
        {
            float dt = EngineHost.frameTime;
            now += dt; frame++;
            Time.time = (float)now; Time.deltaTime = dt;
            if (frame % 10 == 0) System.Threading.Thread.Sleep(1);
            WWW.WaitPending();
            Input.BeginFrame();
            guiPress = guiPending; guiPending = null;
            RunStarts();
            // Fixed steps catch up to the frame's time with no limit, unlike Unity, which caps a
            // frame at Time.maximumDeltaTime; a frameTime of 1 second thus runs 50 FixedUpdate
            // passes at the default 0.02.
            float fdt = Time.fixedDeltaTime;
            while (fixedNow + fdt <= now + 1e-6)
            {
                fixedNow += fdt;
                Time.deltaTime = fdt; Time.fixedTime = Time.time = (float)fixedNow;
                Each(0);
                RunStarts();
            }
            Time.deltaTime = dt; Time.time = (float)now;
            Each(1);
            RunInvokes();
            RunCoroutines();
            Each(2);
            Each(3);
            guiPress = null;
            FlushDestroys();
            if (pendingScene != null) LoadPendingScene();
            behaviours.RemoveAll(b => b.destroyed);
            coroutines.RemoveAll(c => c.done);
        }

        static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                var queue = startQueue.ToArray();
                startQueue.RemoveAll(b => b.destroyed || b.started || b.awoken && b.isActiveAndEnabled);
                foreach (var b in queue)
                {
                    if (b.destroyed || b.started) continue;
                    if (!b.awoken || !b.isActiveAndEnabled) { if (!startQueue.Contains(b)) startQueue.Add(b); continue; }
                    b.started = true; any = true;
                    var r = Call(b, "Start");
                    if (r is IEnumerator e && b.isActiveAndEnabled) StartCoroutine(b, e);
                }
            }
        }

        /// <summary>
        /// OnGUI runs once per frame with no Event, where Unity calls it at least twice a frame
        /// (layout and repaint) and again for each input event; GUI.Button here answers only a
        /// label pressed through EngineHost.PressGui.
        /// </summary>
        static readonly string[] loopMessages = { "FixedUpdate", "Update", "LateUpdate", "OnGUI" };
        static void Each(int message)
        {
            foreach (var b in behaviours.ToArray())
            {
                if (!b.started || !b.isActiveAndEnabled) continue;
                if (b.loop == null)
                {
                    b.loop = new Action[loopMessages.Length];
                    for (int i = 0; i < loopMessages.Length; i++)
                    {
                        var m = FindMethod(b.GetType(), loopMessages[i], 0);
                        if (m != null) b.loop[i] = m.ReturnType == typeof(void) ? (Action)Delegate.CreateDelegate(typeof(Action), b, m) : () => m.Invoke(b, null);
                    }
                }
                var a = b.loop[message];
                if (a != null) Guard(a);
            }
        }

        internal static MethodInfo FindMethod(Type t, string name, int nparams)
        {
            var key = (t, name, nparams);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (var x = t; x != null && x != typeof(MonoBehaviour) && m == null; x = x.BaseType)
                foreach (var mi in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == nparams) { m = mi; break; }
            methods[key] = m;
            return m;
        }

        internal static object Call(MonoBehaviour b, string name)
        {
            var m = FindMethod(b.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(b, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }

        internal static void Guard(Action a)
        {
            try { a(); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // ---------- invokes ----------
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, due = now + Math.Max(0f, time), rate = rate });
        }
        static void RunInvokes()
        {
            foreach (var i in invokes.Where(x => x.due <= now + 1e-6).OrderBy(x => x.due).ToArray())
            {
                if (!invokes.Contains(i)) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.rate > 0f) i.due += i.rate; else invokes.Remove(i);
                if (FindMethod(i.owner.GetType(), i.method, 0) == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                else Call(i.owner, i.method);
            }
        }

        // ---------- coroutines ----------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (owner.go == null || !owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            coroutines.Add(c);
            Resume(c);
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (var c in coroutines) if (c.owner == owner && match(c)) c.done = true;
        }
        static void RunCoroutines()
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || c.owner.go == null || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
                if (Ready(c)) Resume(c);
            }
        }
        static bool Ready(Coroutine c)
        {
            var w = c.wait;
            if (w is WaitForSeconds) return frame > c.yieldFrame && now >= c.until - 1e-6;
            if (w is WWW www) return www.isDone;
            if (w is AsyncOperation op) return op.isDone;
            if (w is Coroutine cc) return cc.done;
            // Any other yielded value, null included, resumes in the next frame's pass after
            // Update; Unity runs WaitForFixedUpdate and WaitForEndOfFrame at other points of the
            // frame, which this check doesn't tell apart.
            return frame > c.yieldFrame;
        }
        static void Resume(Coroutine c)
        {
            while (!c.done)
            {
                var e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.done = true; return; }
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                var y = e.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.wait = y; c.yieldFrame = frame;
                if (y is WaitForSeconds s) c.until = now + s.seconds;
                return;
            }
        }

        // ---------- objects ----------
        internal static Component Attach(GameObject go, Type type, bool fill)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return go.tr;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract) throw new ArgumentException("AddComponent: " + type + " is not a concrete Component");
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            go.comps.Add(c);
            Register(c);
            if (fill && filling.Add(type))
            {
                try { Fill(c, go); } finally { filling.Remove(type); }
            }
            if (go.activeInHierarchy) Awaken(c);
            return c;
        }

        // Only scripts get player-loop calls; the engine's own components have no messages.
        static void Register(Component c)
        {
            if (c is MonoBehaviour m && c.GetType().Assembly != engineAsm) { behaviours.Add(m); startQueue.Add(m); }
        }

        internal static void Awaken(Component c)
        {
            if (c.destroyed) return;
            var m = c as MonoBehaviour;
            if (!c.awoken) { c.awoken = true; if (m != null) Call(m, "Awake"); }
            if (m != null && m.enabled && !m.destroyed && m.go.activeInHierarchy) Call(m, "OnEnable");
        }

        internal static void Propagate(GameObject go, bool active)
        {
            foreach (var c in go.comps.ToArray())
            {
                if (active) { if (!go.activeInHierarchy) return; Awaken(c); }
                else if (c is MonoBehaviour m && !m.destroyed)
                {
                    StopCoroutines(m, x => true);
                    if (m.awoken && m.enabled) Call(m, "OnDisable");
                }
            }
            foreach (var ch in go.tr.children.ToArray()) if (ch.go.activeF) Propagate(ch.go, active);
        }

        internal static GameObject MakePlaceholder(string name, Transform parent)
        {
            var g = new GameObject(name, false) { placeholder = true };
            g.tr.parentT = parent;
            parent.children.Add(g.tr);
            return g;
        }

        internal static void ScheduleDestroy(Object o, float t)
        {
            destroys.Add(new KeyValuePair<Object, double>(o, now + Math.Max(0f, t)));
        }
        internal static void FlushDestroys()
        {
            var due = destroys.Where(d => d.Value <= now + 1e-6).ToArray();
            destroys.RemoveAll(d => d.Value <= now + 1e-6);
            foreach (var d in due) DoDestroy(d.Key);
        }

        internal static void DoDestroy(Object o)
        {
            if (o == null) return;
            // A Transform passed in destroys its whole GameObject, where Unity refuses with an
            // error and leaves it alive.
            if (o is GameObject g)
            {
                Teardown(g, g.activeInHierarchy);
                if (g.tr.parentT != null) g.tr.parentT.children.Remove(g.tr); else RemoveRoot(g);
            }
            else if (o is Transform t) DoDestroy(t.go);
            else if (o is Component c)
            {
                if (c is MonoBehaviour m && m.awoken)
                {
                    if (m.enabled && m.go.activeInHierarchy) Call(m, "OnDisable");
                    Call(m, "OnDestroy");
                }
                c.destroyed = true;
                c.go.comps.Remove(c);
            }
            else o.destroyed = true;
        }
        static void Teardown(GameObject g, bool active)
        {
            foreach (var c in g.comps.ToArray())
            {
                if (c is MonoBehaviour m && m.awoken && !m.destroyed)
                {
                    if (active && m.enabled) Call(m, "OnDisable");
                    Call(m, "OnDestroy");
                }
                c.destroyed = true;
            }
            foreach (var ch in g.tr.children.ToArray()) Teardown(ch.go, active && ch.go.activeF);
            g.destroyed = true;
        }

        // ---------- serialized fields ----------
        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            return SerializableType(f.FieldType);
        }
        static bool SerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && SerializableType(t.GetElementType()) && !IsList(t.GetElementType());
            if (IsList(t)) { var a = t.GetGenericArguments()[0]; return !a.IsArray && !IsList(a) && SerializableType(a); }
            if (typeof(Events.UnityEventBase).IsAssignableFrom(t)) return true;
            if (t.IsValueType) return t.Assembly == typeof(Object).Assembly || t.IsDefined(typeof(SerializableAttribute), false);
            return IsSerializableClass(t);
        }
        static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }
        static bool IsSerializableClass(Type t)
        {
            return t.IsClass && !t.IsAbstract && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false)
                && !typeof(Delegate).IsAssignableFrom(t) && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }
        internal static IEnumerable<FieldInfo> AllFields(Type t, Type stop)
        {
            for (var x = t; x != null && x != stop && x != typeof(object); x = x.BaseType)
                foreach (var f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }
        static readonly Dictionary<Type, FieldInfo[]> serializedFields = new Dictionary<Type, FieldInfo[]>(), copiedFields = new Dictionary<Type, FieldInfo[]>();
        static FieldInfo[] SerializedFields(Type t)
        {
            FieldInfo[] r;
            if (!serializedFields.TryGetValue(t, out r)) serializedFields[t] = r = AllFields(t, typeof(Component)).Where(IsSerialized).ToArray();
            return r;
        }
        // What Instantiate copies: the engine's own state of built-in components, the serialized fields of scripts.
        static FieldInfo[] CopiedFields(Type t)
        {
            FieldInfo[] r;
            if (!copiedFields.TryGetValue(t, out r))
                copiedFields[t] = r = AllFields(t, typeof(Component)).Where(f => !f.IsStatic && !f.IsLiteral && !f.IsInitOnly
                    && (f.DeclaringType.Assembly == engineAsm ? f.Name != "parentT" : IsSerialized(f))).ToArray();
            return r;
        }
        static object New(Type t)
        {
            if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) return Activator.CreateInstance(t, true);
            return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
        }

        static int Count(Type owner, string field, bool unityElems)
        {
            int n;
            for (var x = owner; x != null; x = x.BaseType)
                if (arrayCounts.TryGetValue(x.Name + "." + field, out n)) return n;
            return unityElems ? 4 : 0;
        }

        /// <summary>
        /// Unlike Unity, which makes up no objects, this gives each null serialized reference a new
        /// placeholder child object or component: four per array or list of references unless
        /// RegisterArrayCount names a count for that type and field, and none where the field has
        /// HideInInspector. A script thus finds something where a scene or prefab would have set a
        /// reference.
        /// </summary>
        static void Fill(object target, GameObject owner, int depth = 0)
        {
            if (depth > 10) return;
            foreach (var f in SerializedFields(target.GetType()))
            {
                var ft = f.FieldType;
                bool hidden = f.IsDefined(typeof(HideInInspector), false);
                var cur = f.GetValue(target);
                if (ft == typeof(string)) { if (cur == null) f.SetValue(target, ""); }
                else if (typeof(Object).IsAssignableFrom(ft))
                {
                    if (!hidden && (object)cur == null) f.SetValue(target, Placeholder(ft, f.Name, owner));
                }
                else if (ft.IsArray || IsList(ft))
                {
                    var et = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                    bool uo = typeof(Object).IsAssignableFrom(et);
                    var list = (IList)cur;
                    if (list == null)
                    {
                        int n = hidden ? 0 : Count(target.GetType(), f.Name, uo);
                        list = ft.IsArray ? (IList)Array.CreateInstance(et, n) : (IList)New(ft);
                        if (!ft.IsArray) for (int i = 0; i < n; i++) list.Add(et.IsValueType ? New(et) : null);
                        f.SetValue(target, list);
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] != null) continue;
                        if (uo && !hidden) list[i] = Placeholder(et, f.Name + i, owner);
                        else if (et == typeof(string)) list[i] = "";
                        else if (IsSerializableClass(et)) { var o = New(et); Fill(o, owner, depth + 1); list[i] = o; }
                    }
                }
                else if (IsSerializableClass(ft) || typeof(Events.UnityEventBase).IsAssignableFrom(ft) && !ft.IsAbstract)
                {
                    if (cur == null) { cur = New(ft); f.SetValue(target, cur); }
                    Fill(cur, owner, depth + 1);
                }
            }
        }

        static Object Placeholder(Type t, string name, GameObject owner)
        {
            if (t == typeof(GameObject)) return MakePlaceholder(name, owner.tr);
            if (typeof(Component).IsAssignableFrom(t))
            {
                if (t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) t = typeof(Transform);
                if (t.IsAbstract || filling.Contains(t)) return null;
                return Attach(MakePlaceholder(name, owner.tr), t, true);
            }
            if (t.IsAbstract || t == typeof(Object)) return null;
            var o = (Object)New(t);
            o.nameF = name;
            return o;
        }

        // ---------- instantiate ----------
        internal static Object Instantiate(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.go;
            if (srcGo == null)
            {
                var a = original.CloneAsset();
                a.nameF = original.nameF + "(Clone)";
                return a;
            }
            var map = new Dictionary<Object, Object>();
            var g = CloneGo(srcGo, map);
            foreach (var kv in map.ToArray())
                if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, kv.Value, map);
            g.nameF = srcGo.nameF + "(Clone)";
            if (srcGo.asset) g.activeF = true;
            if (parent != null)
            {
                g.tr.parentT = parent; parent.children.Add(g.tr);
            }
            else
            {
                AddRoot(g);
                g.tr.lp = srcGo.tr.position; g.tr.lr = srcGo.tr.rotation;
            }
            if (g.activeInHierarchy) Propagate(g, true);
            return map[original];
        }

        static GameObject CloneGo(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.nameF, false) { activeF = src.activeF, placeholder = src.placeholder, layer = src.layer, tag = src.tag };
            map[src] = g; map[src.tr] = g.tr;
            CopyFields(src.tr, g.tr, map);
            foreach (var c in src.comps)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g; g.comps.Add(n); map[c] = n;
                Register(n);
            }
            foreach (var ch in src.tr.children)
            {
                if (ch.go.destroyed) continue;
                var cg = CloneGo(ch.go, map);
                cg.tr.parentT = g.tr; g.tr.children.Add(cg.tr);
            }
            return g;
        }

        static readonly Assembly engineAsm = typeof(Object).Assembly;
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (var f in CopiedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, f.DeclaringType.Assembly == engineAsm, depth));
        }
        static object CopyValue(object v, Dictionary<Object, Object> map, bool builtin, int depth)
        {
            if (v == null) return null;
            if (v is Object o) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            var t = v.GetType();
            if (t.IsValueType || v is string) return v;
            // A UnityEvent field comes out as a new empty event, so persistent listeners set on
            // the source are not carried to the clone as Unity's Instantiate carries them.
            if (v is Events.UnityEventBase) return New(t);
            if (v is Delegate) return null;
            if (t.IsArray)
            {
                var a = (Array)v;
                var n = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, builtin, depth), i);
                return n;
            }
            if (IsList(t))
            {
                var n = (IList)New(t);
                foreach (var e in (IList)v) n.Add(CopyValue(e, map, builtin, depth));
                return n;
            }
            if (IsSerializableClass(t) && depth < 10)
            {
                var n = New(t);
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            return builtin ? v : null;
        }

        // ---------- finding and printing ----------
        internal static GameObject FindActive(string path)
        {
            var parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            var queue = new Queue<GameObject>(SceneRoots().Where(g => g.activeSelf));
            while (queue.Count > 0)
            {
                var g = queue.Dequeue();
                if (g.nameF == parts[0])
                {
                    var r = Walk(g, parts, 1);
                    if (r != null) return r;
                }
                foreach (var ch in g.tr.children) if (ch.go.activeF && !ch.go.destroyed) queue.Enqueue(ch.go);
            }
            return null;
        }
        static GameObject Walk(GameObject g, string[] parts, int i)
        {
            if (i == parts.Length) return g;
            foreach (var ch in g.tr.children)
                if (ch.go.activeF && !ch.go.destroyed && ch.go.nameF == parts[i])
                {
                    var r = Walk(ch.go, parts, i + 1);
                    if (r != null) return r;
                }
            return null;
        }

        internal static void Print(GameObject g, int depth, StringBuilder sb)
        {
            sb.Append(' ', depth * 2).Append(g.nameF);
            foreach (var c in g.comps)
            {
                if (c.destroyed) continue;
                if (c is UI.Toggle o) { sb.Append(o.isOn ? ": on" : ": off"); break; }
                string shown = c is UI.Text t && !string.IsNullOrEmpty(t.text) ? t.text : c is UI.InputField f ? f.text
                    : c is UI.Dropdown d && d.options.Count > 0 ? d.options[d.value].text : null;
                if (shown != null) { sb.Append(": \"").Append(shown).Append('"'); break; }
            }
            sb.Append('\n');
            foreach (var ch in g.tr.children) if (ch.go.activeF && !ch.go.destroyed) Print(ch.go, depth + 1, sb);
        }

        // ---------- scenes ----------
        internal static void LoadPendingScene()
        {
            var name = pendingScene; var op = pendingOp;
            pendingScene = null; pendingOp = null;
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (var g in SceneRoots().ToArray()) if (!g.dontDestroy) DoDestroy(g);
            Camera.cached = null;
            Guard(build);
            if (op != null) op.done = true;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public static class Debug
    {
        static void Write(string s)
        {
            lock (EngineHost.log) EngineHost.log.Add(s);
            Console.WriteLine(s);
        }
        static string Str(object m) { return m == null ? "Null" : m.ToString(); }
        public static void Log(object message) { Write(Str(message)); }
        public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args)); }
        /// <summary>
        /// Warnings and errors go to the same list and console line as Log with no log type kept,
        /// unlike Unity, which tags each entry as a warning or an error; a test reading
        /// EngineHost.log can tell them apart only by their text.
        /// </summary>
        public static void LogWarning(object message) { Write(Str(message)); }
        public static void LogError(object message) { Write(Str(message)); }
        public static void LogException(Exception exception) { Write(exception.ToString()); }
        /// <summary>
        /// Draws nothing; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Application
    {
        /// <summary>
        /// Points to a folder under the system temp path unless the host sets
        /// EngineHost.persistentDataPath, rather than to Unity's fixed per-application folder.
        /// </summary>
        public static string persistentDataPath { get { return EngineHost.persistentDataPath; } }
        /// <summary>
        /// Only logs the URL; Unity opens it in the browser or app that handles it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int yieldFrame;
        internal double until;
        internal bool done;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class GUI
    {
        /// <summary>
        /// Ignores position and draws nothing: it returns true for the first Button whose text
        /// equals the label pressed this frame, then clears the press, so a second button with that
        /// text in the same frame gets false. Unity returns true when the mouse is released over
        /// the rect.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            if (Engine.guiPress == null || Engine.guiPress != text) return false;
            Engine.guiPress = null;
            return true;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 and settable, whereas Unity's Screen.width and height are
        /// read-only and report the current window or display.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }
}
