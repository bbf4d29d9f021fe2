// Stand-in for the Unity engine's UnityEngine API: only the members that src/ and the example call.
// It keeps the scene and its active state, but renders nothing, has no physics beyond one ray test
// against unit boxes, and no sound device: a sound is a line on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        /// <summary>
        /// The object leaves the scene at once, with its children: Find no longer returns it and
        /// its scripts get no more messages.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Transform child in gameObject.transform.children)
                {
                    Destroy(child.gameObject);
                }
            }
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        public bool active = true;

        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";

        public GameObject gameObject
        {
            get { return this; }
        }

        public GUIText guiText
        {
            get { return (GUIText)GetComponent(typeof(GUIText)); }
        }

        public GUITexture guiTexture
        {
            get { return (GUITexture)GetComponent(typeof(GUITexture)); }
        }

        public Camera camera
        {
            get { return (Camera)GetComponent(typeof(Camera)); }
        }

        public AudioSource audio
        {
            get { return (AudioSource)GetComponent(typeof(AudioSource)); }
        }

        internal bool alive
        {
            get { return active && !destroyed; }
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        /// <summary>
        /// Only an active object that is still in the scene is found.
        /// </summary>
        public static GameObject Find(string name)
        {
            return scene.Find(obj => obj.alive && obj.name == name);
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children)
            {
                child.gameObject.SetActiveRecursively(state);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public AudioSource audio
        {
            get { return gameObject.audio; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>
    /// Position and rotation are kept in world space: a child does not follow its parent's moves.
    /// The parent only ties the child's active state to it.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation;

        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            set { value.children.Add(this); }
        }

        public Vector3 forward
        {
            get
            {
                double angle = rotation.eulerAngles.y * Math.PI / 180;
                return new Vector3((float)Math.Sin(angle), 0, (float)Math.Cos(angle));
            }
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
    }

    /// <summary>
    /// Holds its Euler angles only; nothing here composes rotations.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public class GUIText : Behaviour
    {
        public string text = string.Empty;
    }

    public class GUITexture : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    /// <summary>
    /// A box of one unit around its object's position.
    /// </summary>
    public class Collider : Component
    {
    }

    /// <summary>
    /// A blank placeholder for a sound: it has a name and no samples.
    /// </summary>
    public class AudioClip : Object
    {
    }

    /// <summary>
    /// With no sound device, it writes a line naming what it plays or stops.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip oneShot)
        {
            Console.WriteLine("sound: " + gameObject.name + " plays " + oneShot.name);
        }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + gameObject.name + " plays " + clip.name + " at volume " + volume);
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("sound: " + gameObject.name + " stops " + clip.name);
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest collider of an active object that the ray enters within distance; a
        /// ray that starts inside a box hits it at once. The direction is taken as a unit vector.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (GameObject obj in GameObject.scene)
            {
                Collider box = (Collider)obj.GetComponent(typeof(Collider));
                if (box == null || !obj.alive)
                {
                    continue;
                }
                float enter = Entry(origin, direction, obj.transform.position);
                if (enter <= distance && enter < nearest)
                {
                    nearest = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        // The distance along the ray at which it enters the unit box around center, or infinity.
        private static float Entry(Vector3 origin, Vector3 direction, Vector3 center)
        {
            float[] start = { origin.x - center.x, origin.y - center.y, origin.z - center.z };
            float[] step = { direction.x, direction.y, direction.z };
            float enter = 0;
            float exit = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(step[axis]) < 1e-6f)
                {
                    if (Math.Abs(start[axis]) > 0.5f)
                    {
                        return float.PositiveInfinity;
                    }
                    continue;
                }
                float near = (-0.5f - start[axis]) / step[axis];
                float far = (0.5f - start[axis]) / step[axis];
                enter = Math.Max(enter, Math.Min(near, far));
                exit = Math.Min(exit, Math.Max(near, far));
            }
            return enter <= exit ? enter : float.PositiveInfinity;
        }
    }

    /// <summary>
    /// Kept in memory for one run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// What a standalone player reports: a file URL of the program's folder.
        /// </summary>
        public static string absoluteURL
        {
            get { return "file://" + AppContext.BaseDirectory; }
        }
    }

    public static class Screen
    {
        public static bool showCursor { get; set; } = true;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        // Keys pressed since the last frame, and the keys that are down in this frame.
        internal static readonly HashSet<string> pressed = new HashSet<string>();

        internal static readonly HashSet<string> down = new HashSet<string>();

        public static bool GetKeyDown(string name)
        {
            return down.Contains(name);
        }
    }
}
