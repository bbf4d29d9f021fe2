// Stand-in for the Unity player's loop: it sends Start, Update and OnMouseUp to the scripts of the
// scene, by name, as the engine does, and hands a pressed key to Input for one frame.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Forgets the scene, the saved prefs, the keys and the cursor state: a new run.
        /// </summary>
        public static void Reset()
        {
            GameObject.scene.Clear();
            PlayerPrefs.values.Clear();
            Input.pressed.Clear();
            Input.down.Clear();
            Screen.showCursor = true;
        }

        /// <summary>
        /// Start, once, on every script of the scene as it is now.
        /// </summary>
        public static void Start()
        {
            foreach (GameObject obj in GameObject.scene.ToArray())
            {
                Send(obj, "Start");
            }
        }

        /// <summary>
        /// One frame of the given length: the keys pressed since the last frame are down in it,
        /// and Update runs on every script of an active object.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Input.down.UnionWith(Input.pressed);
            Input.pressed.Clear();
            foreach (GameObject obj in GameObject.scene.ToArray())
            {
                Send(obj, "Update");
            }
            Input.down.Clear();
        }

        public static void PressKey(string name)
        {
            Input.pressed.Add(name);
        }

        /// <summary>
        /// The mouse pressed and released over the named object. OnMouseUp reaches its scripts
        /// only if it is active and can take a click: an enabled GUITexture, or else a collider.
        /// </summary>
        public static bool Click(string name)
        {
            GameObject target = GameObject.Find(name);
            if (target == null)
            {
                return false;
            }
            GUITexture texture = target.guiTexture;
            if (texture != null ? !texture.enabled : target.GetComponent(typeof(Collider)) == null)
            {
                return false;
            }
            Send(target, "OnMouseUp");
            return true;
        }

        // As in Unity, an exception in a script is printed and the other scripts go on.
        private static void Send(GameObject obj, string message)
        {
            foreach (Component component in obj.components.ToArray())
            {
                MonoBehaviour script = component as MonoBehaviour;
                MethodInfo method = script == null ? null : script.GetType().GetMethod(message, Type.EmptyTypes);
                if (method == null || !script.enabled || !obj.alive)
                {
                    continue;
                }
                try
                {
                    method.Invoke(script, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + script.GetType().Name + "." + message);
                }
            }
        }
    }
}
