// Stand-in for the Unity engine's player loop: the one host-facing class, not Unity's API. The host
// registers scene builders, drives frames and the touch, and quits.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>
        /// Scene builders by name, registered by the host.
        /// </summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>
        /// True while the host's finger is on the screen.
        /// </summary>
        public static bool touch;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static bool inFrame, loading;
        internal static string pendingScene;
        internal static int frame;
        internal static double time;

        /// <summary>
        /// Runs the given seconds in frames of 1/60 s: Start, then Update, then coroutines, then a
        /// pending scene load.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 60); n > 0; n--)
            {
                inFrame = true;
                frame++;
                Time.unscaledDeltaTime = 1f / 60;
                Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
                time += Time.deltaTime;
                List<MonoBehaviour> all = Behaviours();
                foreach (MonoBehaviour b in all)
                {
                    if (b && !b.started && b.gameObject.activeInHierarchy)
                    {
                        b.started = true;
                        Call(b, "Start");
                    }
                }
                foreach (MonoBehaviour b in all)
                {
                    if (b && b.started && b.gameObject.activeInHierarchy)
                    {
                        Call(b, "Update");
                    }
                }
                foreach (MonoBehaviour b in all)
                {
                    if (b)
                    {
                        b.RunCoroutines();
                    }
                }
                inFrame = false;
                if (pendingScene != null)
                {
                    string scene = pendingScene;
                    pendingScene = null;
                    Load(scene);
                }
            }
        }

        /// <summary>
        /// Any object of that name, active or not.
        /// </summary>
        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name);
        }

        public static void Quit()
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                Call(b, "OnApplicationQuit");
            }
        }

        /// <summary>
        /// For tests: destroys every object and sets the time scale back to 1.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                Object.Destroy(go);
            }
            pendingScene = null;
            touch = false;
            Time.timeScale = 1;
        }

        /// <summary>
        /// Destroys every root object not kept by DontDestroyOnLoad, builds the scene, then wakes it.
        /// </summary>
        internal static void Load(string sceneName)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go && go.transform.parent == null && !go.keep)
                {
                    Object.Destroy(go);
                }
            }
            loading = true;
            scenes[sceneName]();
            loading = false;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Wake(go);
                }
            }
        }

        /// <summary>
        /// Calls Awake once on each behaviour of the object and its children that is active in
        /// hierarchy.
        /// </summary>
        internal static void Wake(GameObject go)
        {
            if (loading || !go || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && !b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Wake(child.gameObject);
            }
        }

        internal static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null)
            {
                m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour)
                    {
                        all.Add((MonoBehaviour)c);
                    }
                }
            }
            return all;
        }
    }
}
