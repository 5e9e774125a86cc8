// Stand-in for the Unity engine: not Unity, a plain replacement written from how src/ calls it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 right => new Vector2(1, 0);
        public float sqrMagnitude => x * x + y * y;
        public Vector2 normalized => sqrMagnitude > 0 ? this * (1 / (float)Math.Sqrt(sqrMagnitude)) : this;

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        /// <summary>Lands exactly on the target once it is within one step.</summary>
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 rest = target - current;
            float distance = (float)Math.Sqrt(rest.sqrMagnitude);
            return distance <= maxDistanceDelta ? target : current + rest * (maxDistanceDelta / distance);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        /// <summary>The direction of a turned toward b by t of the angle between them.</summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            float cos = Math.Clamp(Dot(a.normalized, b.normalized), -1f, 1f), angle = (float)Math.Acos(cos) * t;
            return a.normalized * (float)Math.Cos(angle) + (b.normalized - a.normalized * cos).normalized * (float)Math.Sin(angle);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 axis = new Vector3(q.x, q.y, q.z), turn = Vector3.Cross(axis, v);
            return v + turn * (2 * q.w) + Vector3.Cross(axis, turn) * 2;
        }

        internal static Quaternion FromTo(Vector3 from, Vector3 to)
        {
            from = from.normalized;
            to = to.normalized;
            float dot = Vector3.Dot(from, to);
            if (dot < -0.9999f)
            {
                return new Quaternion(0, 0, 1, 0);
            }
            Vector3 axis = Vector3.Cross(from, to);
            float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z + (1 + dot) * (1 + dot));
            return new Quaternion(axis.x / length, axis.y / length, axis.z / length, (1 + dot) / length);
        }
    }

    public static class Random
    {
        static System.Random generator = new();

        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
    }

    /// <summary>Positions are world positions; a parent only lists its children.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        List<Transform> children = new();

        public Vector3 right
        {
            get => rotation * new Vector3(1, 0, 0);
            set => rotation = Quaternion.FromTo(new Vector3(1, 0, 0), value);
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// A previous parent keeps the child in its list here, unlike Unity, which moves it.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position => transform.position;

        /// <summary>
        /// The transform moves at once here, while Unity applies MovePosition during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = position;
    }

    /// <summary>
    /// This stub detects no collisions, unlike Unity, so contacts reach scripts only through
    /// SendMessage.
    /// </summary>
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject gameObject) => this.gameObject = gameObject;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, float> values = new();

        public void SetFloat(string name, float value) => values[name] = value;

        public float GetFloat(string name) => values.GetValueOrDefault(name);
    }

    public class AudioClip : Object
    {
    }

    /// <summary>No sound device: a played clip is a console line.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"{gameObject.name} plays {clip.name} at volume {volumeScale}");
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    /// <summary>A blank placeholder for the art.</summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>The build list, set by the host.</summary>
        public static string[] scenes = new string[0];
        static int active;

        public static Scene GetActiveScene() => new Scene { buildIndex = active, name = scenes[active] };

        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenes, sceneName));

        /// <summary>Makes that scene active and removes every object of the scene left.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            active = sceneBuildIndex;
            Engine.Clear();
        }
    }
}
