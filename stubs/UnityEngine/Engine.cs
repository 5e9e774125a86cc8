// Stand-in for the Unity engine: not Unity, a plain replacement written from how src/ calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.destroys.Add((obj, Engine.now + t));
        }

        /// <summary>
        /// Only the object and its components after the Transform are copied, each by a shallow
        /// member copy, and the clone's scripts get Awake in the next frame; Unity also copies
        /// child objects and calls Awake during Instantiate.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Skip(1))
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                if (clone is MonoBehaviour script)
                {
                    script.awoken = script.started = false;
                }
            }
            return copy;
        }

        public static T[] FindObjectsOfType<T>()
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// This only flips the flag and calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Finds active objects only.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf);

        /// <summary>How the host delivers contacts: calls the method on every script of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A message that no script handles passes silently here, unlike Unity, which by
            // default logs an error for a missing receiver.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class SerializeField : Attribute
    {
    }

    /// <summary>The host's side: the scene's objects and the frame loop.</summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new();
        internal static List<(MonoBehaviour owner, IEnumerator routine, double due)> coroutines = new();
        internal static List<(Object target, double due)> destroys = new();
        internal static double now;
        internal static bool quit;

        /// <summary>Runs frames of 0.02 s for that much game time, or until Application.Quit.</summary>
        public static void Run(float seconds)
        {
            for (long frames = (long)Math.Round(seconds / Time.fixedDeltaTime); frames > 0 && !quit; frames--)
            {
                Frame();
            }
            quit = false;
        }

        static void Frame()
        {
            now += Time.fixedDeltaTime;
            Input.NextFrame();
            // Awake here waits for the script to be enabled, while Unity calls it for a disabled
            // script on an active object too.
            foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (string method in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && s.started))
                {
                    Call(script, method);
                }
            }
            foreach (var coroutine in coroutines.Where(c => c.due <= now + 1e-6).ToList())
            {
                coroutines.Remove(coroutine);
                // A coroutine stops here only when its object is destroyed, while Unity also stops
                // it when the object is deactivated.
                if (!coroutine.owner.gameObject.destroyed)
                {
                    Step(coroutine.owner, coroutine.routine);
                }
            }
            foreach (var destroy in destroys.Where(d => d.due <= now + 1e-6).ToList())
            {
                destroys.Remove(destroy);
                Remove(destroy.target);
            }
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (GameObject obj in objects.ToList())
            {
                foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToList())
                {
                    if (obj.activeSelf && !obj.destroyed && !script.destroyed)
                    {
                        yield return script;
                    }
                }
            }
        }

        static void Remove(Object target)
        {
            if (target is GameObject obj)
            {
                objects.Remove(obj);
            }
            if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            if (target != null)
            {
                target.destroyed = true;
            }
        }

        internal static void Clear()
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
            }
        }

        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null && info.GetParameters().Length == args.Length)
            {
                info.Invoke(script, args);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime => fixedDeltaTime;
        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode
    {
        Space, J
    }

    public static class Input
    {
        static Dictionary<string, float> axes = new();
        static HashSet<KeyCode> pressed = new(), down = new();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static float GetAxisRaw(string axisName) => GetAxis(axisName);

        /// <summary>True only in the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void PressKey(KeyCode key) => pressed.Add(key);

        internal static void NextFrame()
        {
            down = pressed;
            pressed = new();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this run, unlike Unity, which keeps them between runs.
        /// </summary>
        static Dictionary<string, float> values = new();

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void SetFloat(string key, float value) => values[key] = value;

        public static float GetFloat(string key) => values.GetValueOrDefault(key);

        public static void DeleteAll() => values.Clear();
    }
}
