// Stand-in for the Unity engine: camera, renderers, meshes, materials, textures, animator, audio, particles, gizmos (state only, nothing is drawn or played).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        internal static Camera cached;
        // The first enabled camera tagged MainCamera; without one, a plain camera outside the scene.
        public static Camera main
        {
            get
            {
                if (cached && cached.isActiveAndEnabled && cached.gameObject.tag == "MainCamera") return cached;
                foreach (var root in Engine.SceneRoots())
                    foreach (var c in root.GetComponentsInChildren<Camera>())
                        if (c.enabled && c.gameObject.tag == "MainCamera") return cached = c;
                // Unity returns null when no enabled camera is tagged MainCamera. This stub
                // instead builds a camera that is not registered as a scene root.
                return cached = new GameObject("Main Camera", false) { tag = "MainCamera" }.AddComponent<Camera>();
            }
        }
        float Focal { get { return Screen.height * 0.5f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f); } }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = transform.InverseTransformPoint(position);
            float z = p.z == 0f ? 1e-5f : p.z;
            return new Vector3(p.x / z * Focal + Screen.width * 0.5f, p.y / z * Focal + Screen.height * 0.5f, p.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float z = position.z;
            var local = new Vector3((position.x - Screen.width * 0.5f) / Focal * z, (position.y - Screen.height * 0.5f) / Focal * z, z);
            return transform.TransformPoint(local);
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            var d = new Vector3((position.x - Screen.width * 0.5f) / Focal, (position.y - Screen.height * 0.5f) / Focal, 1f);
            return new Ray(transform.position, transform.TransformDirection(d));
        }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
    public enum TextureFormat { ARGB32 = 5 }
    public class Texture2D : Texture
    {
        Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
        public Rect[] PackTextures(Texture2D[] textures, int padding)
        {
            var r = new Rect[textures.Length];
            // Nothing is packed: every texture is given the whole atlas, while Unity returns each
            // texture's own UV rectangle.
            for (int i = 0; i < r.Length; i++) r[i] = new Rect(0f, 0f, 1f, 1f);
            return r;
        }
    }

    public class Shader : Object
    {
        Shader() { }
        /// <summary>
        /// Any name gives a new shader, unlike Unity, which returns null for a shader it cannot
        /// find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { nameF = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { textures["_MainTex"] = value; } }
        public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
    }

    public sealed class Mesh : Object
    {
        public Mesh() { }
        public Vector2[] uv { get; set; } = new Vector2[0];
        CombineInstance[] combined;
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) { combined = combine; }
    }
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
    }

    public class Renderer : Component
    {
        Material[] mats = new Material[0];
        public bool enabled { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public Material[] sharedMaterials { get { return mats; } set { mats = value ?? new Material[0]; } }
        /// <summary>
        /// Returns the same array as sharedMaterials, unlike Unity, whose materials getter hands
        /// out material copies owned by this renderer.
        /// </summary>
        public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
        public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string lastTrigger { get; private set; }
        public string currentState { get; private set; }
        public void SetTrigger(string name) { lastTrigger = name; parameters[name] = true; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void Play(string stateName) { currentState = stateName; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant { get; set; }
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get { return ps.duration; } set { ps.duration = value; } }
            public int maxParticles { get { return ps.maxCount; } set { ps.maxCount = value; } }
            public MinMaxCurve gravityModifier { get { return ps.gravity; } set { ps.gravity = value; } }
        }
        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float remainingLifetime { get; set; }
        }
        float duration = 5f;
        int maxCount = 1000;
        MinMaxCurve gravity;
        Particle[] live = new Particle[0];
        public MainModule main { get { return new MainModule(this); } }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, live.Length);
            Array.Copy(live, particles, n);
            return n;
        }
        public void SetParticles(Particle[] particles, int size)
        {
            var l = new List<Particle>();
            for (int i = 0; i < size && i < maxCount; i++) if (particles[i].remainingLifetime > 0f) l.Add(particles[i]);
            live = l.ToArray();
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
}
