// Stand-in for the Unity engine (not Unity rebuilt): the types and members that the
// game's scripts call, and what the console host in example/ needs to drive them.
// There is no renderer and no physics: positions, wheel rpm and touches are set by
// the host or a test, and Physics.Raycast only meets the collider boxes in the scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public string name
        {
            get { return this is Component ? ((Component)this).gameObject.objectName : objectName; }
            set { objectName = value; }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag that nothing in this stub reads, unlike Unity, where a disabled
        /// MonoBehaviour gets no Update calls.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        /// <summary>
        /// Any string is accepted here, and FindGameObjectsWithTag never throws; Unity throws for a
        /// tag that is not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Sets the flag only; Unity also sends OnEnable or OnDisable to the object's scripts,
            // which this stub never does.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                // Components without the method are skipped silently, unlike Unity's default,
                // which logs an error when no component receives the message.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: moving a parent leaves its children where they are, unlike Unity, where
        /// children move with their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;
        List<Transform> children = new List<Transform>();

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }

        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        // Unity's order: around z, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public struct Color
    {
        public static Color white;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        // There is no renderer: nothing is drawn.
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            // Clears the scene and changes loadedLevel at once, and calls no Awake; Unity loads
            // the level at the end of the frame and calls Awake itself.
            GameObject.scene.Clear();
            loadedLevel = index;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory for this process only; Unity saves PlayerPrefs to disk, so values there
        /// outlast the run.
        /// </summary>
        static Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key)
        {
            return floats.TryGetValue(key, out float value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            // Reads no asset: it returns a new, empty controller named by the path whenever a
            // matching .controller file exists beside the program, while Unity loads the asset
            // built from the project.
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".controller")))
            {
                return null;
            }
            return new RuntimeAnimatorController { name = path };
        }
    }

    public class Collision
    {
    }

    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public float rpm;
        public float radius;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z };
            float[] d = { direction.x, direction.y, direction.z };
            foreach (Collider box in Object.FindObjectsOfType<Collider>())
            {
                if (box is WheelCollider)
                {
                    continue;
                }
                // Boxes stay axis-aligned and ignore the object's rotation, unlike a Unity
                // BoxCollider, which turns with its transform.
                Vector3 p = box.transform.position;
                float[] min = { p.x - box.size.x / 2, p.y - box.size.y / 2, p.z - box.size.z / 2 };
                float[] max = { p.x + box.size.x / 2, p.y + box.size.y / 2, p.z + box.size.z / 2 };
                float enter = 0;
                float exit = maxDistance;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    inside &= o[axis] >= min[axis] && o[axis] <= max[axis];
                    float t1 = (min[axis] - o[axis]) / d[axis];
                    float t2 = (max[axis] - o[axis]) / d[axis];
                    if (d[axis] == 0)
                    {
                        t1 = o[axis] < min[axis] || o[axis] > max[axis] ? float.MaxValue : float.MinValue;
                        t2 = float.MaxValue;
                    }
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (!inside && enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hitInfo.point = origin + direction * enter;
                }
            }
            return nearest != float.MaxValue;
        }
    }
}
