// Stand-in for the Unity engine and its UI package, with only what src/ calls.
// example/Game.cs does the engine's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public enum KeyCode { Mouse0 }

    public enum CursorLockMode { None, Locked }

    public struct Vector2
    {
        public float x, y;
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        /// <summary>
        /// A zero vector gives NaN components in this stub, unlike Unity, which returns the zero
        /// vector.
        /// </summary>
        public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    // Pitch and yaw in degrees; the scripts never roll, so Euler's z is dropped.
    public struct Quaternion
    {
        public float pitch, yaw;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { pitch = x, yaw = y };
    }

    public static class Mathf
    {
        /// <summary>
        /// Here Math.Clamp throws when min exceeds max, unlike Unity's Mathf.Clamp, which does not
        /// throw.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Time { public static float deltaTime; }

    public static class Cursor { public static CursorLockMode lockState; }

    public static class Input
    {
        // This frame's axes and keys by name, filled by the start.
        public static Dictionary<string, float> values = new Dictionary<string, float>();

        public static float GetAxis(string axisName) => values.GetValueOrDefault(axisName);
        /// <summary>
        /// No smoothing here, so raw and smoothed axes match, unlike Unity, where GetAxis smooths
        /// and GetAxisRaw does not.
        /// </summary>
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);

        public static bool GetKeyDown(KeyCode key) => values.ContainsKey(key.ToString());
    }

    public class Object
    {
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            List<Component> components = original.gameObject.components;
            GameObject copy = new GameObject(original.gameObject.tag);
            copy.components = components.Select(component => (Component)component.MemberwiseClone()).ToList();
            copy.components.ForEach(component => component.gameObject = copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            GameObject.scene.Add(copy);
            return (T)copy.components[components.IndexOf(original)];
        }

        public static void Destroy(Object obj)
        {
            // Removal here is immediate and a component argument removes nothing, unlike Unity,
            // which destroys components and defers destruction to the end of the frame.
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        // The live objects; a prefab stays out until it is instantiated.
        public static List<GameObject> scene = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public string tag;

        /// <summary>
        /// The argument becomes the tag in this stub, unlike Unity, where it sets the object's
        /// name.
        /// </summary>
        public GameObject(string tag)
        {
            this.tag = tag;
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // No hierarchy here, so only the object itself is searched, where Unity also looks first.
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class MonoBehaviour : Component { }
    public class Camera : Component { }
    public class Collider : Component { }

    public class Rigidbody : Component { public Vector3 velocity; }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        // Euler(0, 90, 0) faces +x, and a positive pitch looks down.
        public Vector3 forward
        {
            get
            {
                double pitch = rotation.pitch * Math.PI / 180, yaw = rotation.yaw * Math.PI / 180;
                return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch),
                    (float)(Math.Cos(yaw) * Math.Cos(pitch)));
            }
        }

        public Vector3 right
        {
            get
            {
                double yaw = rotation.yaw * Math.PI / 180;
                return new Vector3((float)Math.Cos(yaw), 0, (float)-Math.Sin(yaw));
            }
        }
    }

    public class Collision
    {
        public Collider collider;

        public GameObject gameObject => collider.gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
