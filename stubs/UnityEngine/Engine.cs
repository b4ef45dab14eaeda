// Stand-in for the Unity engine, which no registry serves: not Unity, only the members that the
// game's scripts, its helper, iTween and the player use, and a frame loop in game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public class HelpURLAttribute : Attribute { public HelpURLAttribute(string url) { } }

    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj is Component component) component.gameObject.components.Remove(component);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>The active object of that name; a blank placeholder where the scene has none of that name.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.Any(o => o.name == name) ? Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf) : Engine.Blank(name);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

        public void Invoke(string methodName, float time) => Engine.Run(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName, null);
        }

        public static void print(object message) => Engine.Say(Convert.ToString(message, Engine.Numbers));
    }

    /// <summary>A child keeps its offset from its parent as the parent moves.</summary>
    public class Transform : Component
    {
        Vector3 offset;
        Transform parentTransform;

        public Vector3 position
        {
            get => parentTransform == null ? offset : parentTransform.position + offset;
            set => offset = parentTransform == null ? value : value - parentTransform.position;
        }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var stays = position;
                parentTransform = value;
                position = stays;
            }
        }
    }

    /// <summary>The host's loop: 30 frames a game second; Start, Update, coroutines, invokes and scene loads.</summary>
    public static class Engine
    {
        public const int FramesPerSecond = 30;
        public static readonly IFormatProvider Numbers = System.Globalization.CultureInfo.InvariantCulture;
        public static TextWriter Out = Console.Out;
        public static int frame;
        public static int scene = -1;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator steps, int due)> routines = new List<(IEnumerator, int)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int? pending;

        public static void Say(string line) => Out.WriteLine(line);

        /// <summary>A placeholder object holding one enabled component of each kind that the scripts look up.</summary>
        public static GameObject Blank(string name)
        {
            var blank = new GameObject(name);
            foreach (var type in new[] { typeof(SpriteRenderer), typeof(BoxCollider), typeof(Collider2D), typeof(Rigidbody2D), typeof(Animator),
                typeof(AudioSource), typeof(ParticleSystem), typeof(UI.Image), typeof(UI.Button) })
                blank.AddComponent(type);
            return blank;
        }

        internal static void Request(int buildIndex) => pending = buildIndex;

        /// <summary>Drops the old scene with its coroutines, invokes and tweens, and lays out the new one.</summary>
        public static void Load(int buildIndex)
        {
            objects.Clear();
            routines.Clear();
            pending = null;
            scene = buildIndex;
            Say($"scene {buildIndex} {Scenes.Names[buildIndex]} loaded");
            Scenes.Lay(buildIndex);
        }

        /// <summary>Runs the routine at once up to its first yield, then from frame to frame.</summary>
        internal static void Run(IEnumerator steps)
        {
            if (!steps.MoveNext()) return;
            var seconds = steps.Current is WaitForSeconds wait ? wait.seconds : 0f;
            routines.Add((steps, frame + Math.Max(1, (int)Math.Ceiling(seconds * FramesPerSecond - 0.001f))));
        }

        /// <summary>Calls a method by name, private or public, with or without its one argument; an IEnumerator runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour target, string name, object argument)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            var result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 1 ? new[] { argument } : null, null);
            if (result is IEnumerator routine) target.StartCoroutine(routine);
            return true;
        }

        /// <summary>Every script on the object that has the method gets the call; false when none has it.</summary>
        public static bool Send(GameObject target, string name, object argument)
        {
            var heard = false;
            foreach (var script in target.GetComponents<MonoBehaviour>())
                heard |= Call(script, name, argument);
            return heard;
        }

        public static void Frame()
        {
            frame++;
            foreach (var script in objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()))
            {
                if (!script.enabled || !script.gameObject.activeSelf || !script.gameObject.components.Contains(script)) continue;
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
                Call(script, "Update", null);
            }
            foreach (var routine in routines.Where(r => r.due <= frame).ToList())
            {
                routines.Remove(routine);
                Run(routine.steps);
            }
            Input.key = null;
            if (pending is int next) Load(next);
        }
    }
}
