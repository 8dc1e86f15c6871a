// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// scripts in src/, the tests and the example call, and the engine's part of a frame (Engine.Frame).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        //every object of the scene, in the order they were made
        public static List<GameObject> scene = new List<GameObject>();

        //one frame: each script's Start once before its first Update, then Update, found by name
        public static void Frame()
        {
            // Unlike Unity, which also runs private Start and Update methods, Call finds them with
            // GetMethod, so this stub runs only public ones.
            foreach (var script in scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (!script.begun)
                {
                    script.begun = true;
                    Call(script, "Start");
                }
                Call(script, "Update");
            }
            Input.down.Clear();
            Input.up.Clear();
        }

        internal static void Call(Component target, string method)
        {
            target.GetType().GetMethod(method)?.Invoke(target, null);
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject()
        {
            transform.gameObject = this;
            Engine.scene.Add(this);
        }

        public Component AddComponent(string className) => AddComponent(Type.GetType(className) ?? Type.GetType("UnityEngine." + className));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.GetComponent<Renderer>();

        public string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        //calls the method of that name on every script of this object
        public void SendMessage(string methodName)
        {
            // A method that no script has is skipped silently here, while Unity's SendMessage logs
            // an error by default.
            foreach (var component in gameObject.components.ToList())
                Engine.Call(component, methodName);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool begun;

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Unity also applies the parent's rotation and scale here, but this stub only adds the
            // parent's position.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;

        //moves along the object's own axes, turned by its z angle
        public void Translate(Vector3 by)
        {
            // This stub turns the step by the z angle alone, where Unity uses the full rotation.
            double angle = eulerAngles.z * Math.PI / 180, cos = Math.Cos(angle), sin = Math.Sin(angle);
            localPosition = localPosition + new Vector3((float)(by.x * cos - by.y * sin), (float)(by.x * sin + by.y * cos), by.z);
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

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public override string ToString() => $"RGB({r:F3}, {g:F3}, {b:F3})";
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed at a sixtieth of a second, unlike Unity, which measures each frame.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public static class Input
    {
        //the keys pressed and let go in this frame
        public static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();

        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyUp(string name) => up.Contains(name);
    }
}
