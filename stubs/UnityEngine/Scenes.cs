// Stand-in for the Unity engine: scenes, Resources placeholders, JsonUtility, PlayerPrefs, WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone { get { return done; } }
        /// <summary>
        /// Unity reports fractional progress while a scene loads; this stub gives only 0 before the
        /// load is done and 1 after, with nothing in between.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static Dictionary<string, Type> behaviourTypes;

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        /// <summary>
        /// Unity returns null when nothing exists at the path; this stub never looks for an asset
        /// and never returns null for a missing one. For GameObject or Object it builds an inactive
        /// placeholder named after the last path segment, adds the MonoBehaviour of that class name
        /// if one exists and runs any Engine.prefabs action for the path or its folder. For a
        /// component type it looks that component up on a new placeholder, and for other types it
        /// makes a new instance; each result is cached per type and path.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object o;
            if (cache.TryGetValue(key, out o) && o) return o;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
            {
                var g = new GameObject(name, false) { asset = true, placeholder = true, activeF = false };
                Type t;
                if (BehaviourTypes().TryGetValue(name, out t)) g.AddComponent(t);
                Action<GameObject> fill;
                if (Engine.prefabs.TryGetValue(path, out fill) || Engine.prefabs.TryGetValue(path.Substring(0, path.Length - name.Length), out fill)) fill(g);
                o = g;
            }
            else if (typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                var g = new GameObject(name, false) { asset = true, placeholder = true, activeF = false };
                o = g.GetComponent(systemTypeInstance);
            }
            else
            {
                o = (Object)Activator.CreateInstance(systemTypeInstance, true);
                o.nameF = name;
            }
            cache[key] = o;
            return o;
        }
        static Dictionary<string, Type> BehaviourTypes()
        {
            if (behaviourTypes != null) return behaviourTypes;
            behaviourTypes = new Dictionary<string, Type>();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic || a == typeof(Object).Assembly || a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
                Type[] ts;
                try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
                foreach (var t in ts)
                    if (t.IsSubclassOf(typeof(MonoBehaviour)) && !t.IsAbstract && !behaviourTypes.ContainsKey(t.Name)) behaviourTypes[t.Name] = t;
            }
            return behaviourTypes;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = MakeOptions();
        static JsonSerializerOptions MakeOptions()
        {
            var r = new DefaultJsonTypeInfoResolver();
            r.Modifiers.Add(ti =>
            {
                if (ti.Kind != JsonTypeInfoKind.Object) return;
                for (int i = ti.Properties.Count - 1; i >= 0; i--)
                {
                    var f = ti.Properties[i].AttributeProvider as FieldInfo;
                    if (f == null || f.IsDefined(typeof(NonSerializedAttribute), false)) ti.Properties.RemoveAt(i);
                }
                foreach (var f in Engine.AllFields(ti.Type, null))
                {
                    if (f.IsPublic || f.IsStatic || !f.IsDefined(typeof(SerializeField), false)) continue;
                    var fi = f;
                    var p = ti.CreateJsonPropertyInfo(fi.FieldType, fi.Name);
                    p.Get = o => fi.GetValue(o);
                    p.Set = (o, v) => fi.SetValue(o, v);
                    ti.Properties.Add(p);
                }
            });
            return new JsonSerializerOptions { IncludeFields = true, TypeInfoResolver = r };
        }
        public static string ToJson(object obj) { return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return string.IsNullOrEmpty(json) ? default(T) : JsonSerializer.Deserialize<T>(json, options); }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            var fresh = JsonSerializer.Deserialize(json, objectToOverwrite.GetType(), options);
            using (var doc = JsonDocument.Parse(json))
                foreach (var p in doc.RootElement.EnumerateObject())
                {
                    var f = Engine.AllFields(objectToOverwrite.GetType(), null).FirstOrDefault(x => x.Name == p.Name && !x.IsStatic);
                    if (f != null) f.SetValue(objectToOverwrite, f.GetValue(fresh));
                }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string FilePath { get { return Path.Combine(EngineHost.persistentDataPath, "PlayerPrefs.json"); } }
        internal static void Reload() { prefs = null; }
        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                    prefs = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                return prefs;
            }
        }
        /// <summary>
        /// Unity keeps changes in memory until Save is called or the application quits; this stub
        /// writes the whole file on every Set.
        /// </summary>
        static void Set(string key, string v) { Prefs[key] = v; Save(); }
        static string Get(string key, char kind)
        {
            string v;
            return Prefs.TryGetValue(key, out v) && v.Length > 0 && v[0] == kind ? v.Substring(1) : null;
        }
        public static void SetInt(string key, int value) { Set(key, "i" + value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { var v = Get(key, 'i'); return v != null ? int.Parse(v) : defaultValue; }
        public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { var v = Get(key, 'f'); return v != null ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue; }
        public static void SetString(string key, string value) { Set(key, "s" + value); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(EngineHost.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
        }
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false });
        readonly Task task;
        string err;
        byte[] data = new byte[0];

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null)
            {
                req.Content = new ByteArrayContent(postData);
                req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            }
            if (headers != null)
                foreach (var h in headers)
                {
                    if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase) && req.Content != null)
                    {
                        req.Content.Headers.Remove("Content-Type");
                        req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            task = Send(req);
            lock (pending) pending.Add(task);
        }
        static readonly List<Task> pending = new List<Task>();
        // Each frame first waits (wall clock, at most 10 s) for the requests sent before it, so a WWW is done one frame later.
        internal static void WaitPending()
        {
            Task[] ts;
            lock (pending) { ts = pending.ToArray(); pending.Clear(); }
            if (ts.Length > 0) Task.WaitAll(ts, 10000);
        }
        async Task Send(HttpRequestMessage req)
        {
            try
            {
                using (var resp = await client.SendAsync(req).ConfigureAwait(false))
                {
                    data = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e) { err = e.Message; }
        }
        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return isDone ? err : null; } }
        public byte[] bytes { get { return isDone ? data : new byte[0]; } }
        public string text { get { return isDone ? Encoding.UTF8.GetString(data) : ""; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; Engine.pendingOp = null; }
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Engine.pendingScene = sceneName; Engine.pendingOp = op;
            return op;
        }
    }
}
