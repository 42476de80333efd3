// Stand-in for the Unity engine, which can't be had here: only what src/ calls, plus the state a
// caller reads back. The engine's frame loop is left to the caller, who sets Time.time.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public abstract class Object
    {
        /// <summary>Returns a new, separate copy of the original.</summary>
        public static T Instantiate<T>(T original) where T : Object => (T)original.Copy();

        protected abstract Object Copy();
    }

    public class GameObject
    {
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject() { transform = new Transform(this); }

        public void SetActive(bool value) { activeSelf = value; }
    }

    public abstract class Component : Object
    {
        public GameObject gameObject { get; }

        protected Component(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class Transform : Component
    {
        public Vector3 position = Vector3.zero;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }

        internal Transform(GameObject gameObject) : base(gameObject) { }

        public void SetParent(Transform parent) { this.parent = parent; }

        /// <summary>A new GameObject with the original's active state, position, rotation and scale.</summary>
        protected override Object Copy()
        {
            var copy = new GameObject().transform;
            copy.gameObject.SetActive(gameObject.activeSelf);
            copy.position = position;
            copy.rotation = rotation;
            copy.localScale = localScale;
            return copy;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>A random int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        /// <summary>Game time in seconds; the engine's frame loop advances it, here the caller does.</summary>
        public static float time { get; set; }
    }
}
