// Stand-in for the Unity engine (UnityEngine, .Events, .Rendering, .UI): only what the project calls.
// Engine.Frame plays the engine's frame (Start once, then Update); it is not engine API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        bool destroyed;
        /// <summary>
        /// Destruction takes effect at once here, so == null turns true in the same frame; Unity
        /// delays the actual destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) => obj.OnDestroyed();
        internal virtual void OnDestroyed() => destroyed = true;
        static bool Dead(Object o) => (object)o == null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag;
        public Transform transform { get; }
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }
        public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();
        public Component[] GetComponentsInChildren(Type type) =>
            GetComponents(type).Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren(type))).ToArray();
        public Component[] GetComponentsInParent(Type type) =>
            GetComponents(type).Concat(transform.parent?.gameObject.GetComponentsInParent(type) ?? new Component[0]).ToArray();
        internal override void OnDestroyed()
        {
            foreach (Transform child in transform.children.ToArray()) Destroy(child.gameObject);
            foreach (Component component in components) Destroy(component);
            base.OnDestroyed();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { internal bool started; }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Transform parent { get => _parent; set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); } }
        /// <summary>
        /// These are plain fields that keep whatever is written and ignore the parent. In Unity
        /// they are world-space properties, and eulerAngles reads back between 0 and 360, so a z of
        /// -90 would read as 270.
        /// </summary>
        public Vector3 position, eulerAngles;
    }

    public class Camera : Component
    {
        static readonly List<Camera> cameras = new List<Camera>();
        public Camera() { cameras.Add(this); }
        public static Camera main => cameras.Find(c => c != null && c.gameObject.tag == "MainCamera");
    }

    public static class Engine
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour != null && !behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
                if (behaviour != null) Call(behaviour, "Update"); else behaviours.Remove(behaviour);
            }
        }
        static void Call(MonoBehaviour behaviour, string name)
        {
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) { method.Invoke(behaviour, null); return; }
            }
        }
    }

    public static class Time { public static float deltaTime { get; internal set; } }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { public static Texture2D blackTexture { get; } = new Texture2D { name = "black" }; }
    public class Sprite : Object { }

    public class Shader : Object
    {
        internal static readonly List<string> ids = new List<string>();
        /// <summary>
        /// Any name gives a new shader here, while Unity's Shader.Find returns null when no shader
        /// has that name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) { if (!ids.Contains(name)) ids.Add(name); return ids.IndexOf(name); }
    }

    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetTexture(string name, Texture value) => values[name] = value;
        public override string ToString() => string.Join(" ", values.Select(v => v.Key + "=" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
    }

    /// <summary>
    /// Errors go to standard error, where the tests capture them; Unity's Debug.LogError writes to
    /// its console and log instead.
    /// </summary>
    public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }

    public class SerializeField : Attribute { }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent<T0, T1>
    {
        UnityAction<T0, T1> calls;
        public void AddListener(UnityAction<T0, T1> call) => calls += call;
        public void Invoke(T0 arg0, T1 arg1) => calls?.Invoke(arg0, arg1);
    }
}

namespace UnityEngine.Rendering
{
    public struct RenderTargetIdentifier
    {
        readonly string name;
        public RenderTargetIdentifier(string name) { this.name = name; }
        public static implicit operator RenderTargetIdentifier(int nameID) => new RenderTargetIdentifier(Shader.ids[nameID]);
        public override string ToString() => name;
    }

    /// <summary>
    /// Commands are only recorded as text lines in commands; Record and commands are not part of
    /// Unity's CommandBuffer, which queues rendering work instead.
    /// </summary>
    public class CommandBuffer
    {
        public readonly List<string> commands = new List<string>();
        public void Record(params object[] parts) => commands.Add(string.Join(" ", parts.Select(p => Convert.ToString(p, CultureInfo.InvariantCulture))));
        public void BeginSample(string name) => Record("BeginSample", name);
        public void EndSample(string name) => Record("EndSample", name);
        public void GetTemporaryRT(int nameID, int width, int height) => Record("GetTemporaryRT", (RenderTargetIdentifier)nameID, width, height);
        public void ReleaseTemporaryRT(int nameID) => Record("ReleaseTemporaryRT", (RenderTargetIdentifier)nameID);
        public void SetGlobalTexture(string name, RenderTargetIdentifier value) => Record("SetGlobalTexture", name, value);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Color color { get; set; } = new Color(1f, 1f, 1f, 1f); }
}
