// A plain stand-in for the Unity engine, with only the members that Kuak's scripts and its start
// call. It simulates no physics, draws nothing and reads no device: the start sets the frame's
// time and input, sends the messages and removes what is destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3();
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion { public Vector3 eulerAngles; }

    public enum ForceMode { Impulse }
    public enum KeyCode { Escape }

    public static class Time { public static float deltaTime; }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<string> pressed = new(), held = new();
        /// <summary>
        /// An axis that is not set reads 0 here; Unity throws an ArgumentException for an axis name
        /// it does not define.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
    }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }

    public class Object
    {
        // Seconds left until the start removes the object; null while it is not destroyed.
        public float? destroyIn;

        public static void Destroy(Object obj, float t = 0) => obj.destroyIn = t;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = (GameObject)original.MemberwiseClone();
            copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            SceneManagement.SceneManager.objects.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name, tag;
        public List<Component> components = new();
        public Transform transform => GetComponent<Transform>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null)
        {
            // Each component is tried, Transform included, and a missing method is skipped
            // silently; Unity sends only to MonoBehaviours and by default logs an error when none
            // receives the message.
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;

        // Unit mass: an impulse adds the force to the velocity.
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }

    public class Transform : Component
    {
        public Vector3 position;
        Vector3 angles;

        public Vector3 localPosition => position;

        // Read back in 0..360, as the engine does.
        public Vector3 localEulerAngles
        {
            get => angles;
            set => angles = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360);
        }

        public Quaternion localRotation
        {
            get => new Quaternion { eulerAngles = angles };
            set => localEulerAngles = value.eulerAngles;
        }

        public Vector3 forward
        {
            get
            {
                float pitch = angles.x * MathF.PI / 180, yaw = angles.y * MathF.PI / 180;
                return new Vector3(MathF.Cos(pitch) * MathF.Sin(yaw), -MathF.Sin(pitch), MathF.Cos(pitch) * MathF.Cos(yaw));
            }
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Here Text is a plain class made with new, while Unity's Text is a component on a GameObject.
    /// </summary>
    public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene's objects, and the scene asked for until the start loads it.
        public static List<GameObject> objects = new();
        public static string loading;

        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}
