// A plain stand-in for the Unity engine: only what the game's scripts and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public class Object
    {
        /// <summary>
        /// Unlike Unity, the copy starts at the origin instead of the original's pose, and its
        /// shallow-copied components get no Awake. Start also runs at once here, rather than just
        /// before the copy's first Update.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
            copy.SendMessage("Start");
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new();
        internal List<Component> components = new();

        // A prefab is kept out of the scene.
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            if (!prefab) PlayerLoop.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            component.Send("Awake");
            return component;
        }

        public static GameObject Find(string name) => PlayerLoop.scene.Find(o => o.name == name);

        public void SendMessage(string methodName)
        {
            foreach (var component in components) component.Send(methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        internal void Send(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) PlayerLoop.routines.Add(routine);
        }
    }

    public class Transform
    {
        public Vector3 position, eulerAngles;
        /// <summary>
        /// Only the y angle is used, so pitch and roll never tilt forward as they would in Unity.
        /// </summary>
        public Vector3 forward => new Vector3(MathF.Sin(eulerAngles.y * MathF.PI / 180), 0, MathF.Cos(eulerAngles.y * MathF.PI / 180));
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        // No friction: the road's grip ends the turn with the torque.
        public void AddTorque(Vector3 torque) => transform.Rotate(torque);
    }

    public static class Random
    {
        static readonly System.Random generator = new();
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Input
    {
        public static bool mouseHeld;
        /// <summary>
        /// The button argument is ignored, so one flag answers for every button.
        /// </summary>
        public static bool GetMouseButton(int button) => mouseHeld;
    }

    public class WaitForSeconds
    {
        internal readonly float until;
        public WaitForSeconds(float seconds) => until = PlayerLoop.time + seconds;
    }

    // Unity's frame loop, 50 frames a second. Nothing is drawn; nothing collides.
    public static class PlayerLoop
    {
        public static readonly List<GameObject> scene = new();
        internal static readonly List<IEnumerator> routines = new();
        public static int frames;
        public static float time => frames / 50f;

        public static void Play(int count)
        {
            for (; count > 0; count--)
            {
                frames++;
                foreach (var body in scene.SelectMany(o => o.components).OfType<Rigidbody>())
                    body.transform.position += body.velocity * 0.02f;
                foreach (var o in scene.ToArray()) o.SendMessage("Update");
                foreach (var routine in routines.ToArray())
                    if (((WaitForSeconds)routine.Current).until <= time && !routine.MoveNext()) routines.Remove(routine);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> builders = new();
        public static string active;

        /// <summary>
        /// Unity finishes a scene load on the next frame, but here the builder runs and Start is
        /// sent at once.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            PlayerLoop.scene.Clear();
            PlayerLoop.routines.Clear();
            active = sceneName;
            builders[sceneName]();
            foreach (var o in PlayerLoop.scene.ToArray()) o.SendMessage("Start");
        }
    }
}
