// Stand-in for the Unity engine (UnityEngine): Object and GameObject, with only the members the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string m_name;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            Component component = original as Component;
            GameObject clone = Clone(component != null ? component.gameObject : original as GameObject, null);
            clone.name += "(Clone)";
            EngineLoop.Wake(clone);
            return component != null ? (T)(Object)clone.GetComponent(component.GetType()) : (T)(Object)clone;
        }

        private static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject clone = new GameObject(source.name);
            clone.active = source.active;
            if (source.transform is RectTransform)
            {
                clone.AddComponent<RectTransform>();
            }
            clone.transform.SetParent(parent);
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                // Each component is a shallow MemberwiseClone, so fields pointing at objects in
                // the source hierarchy still point there. Unity instead remaps such references to
                // the matching objects in the clone.
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                MonoBehaviour behaviour = copy as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour.awoken = behaviour.started = false;
                    behaviour.routines = new List<MonoBehaviour.Routine>();
                }
                clone.components.Add(copy);
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, clone.transform);
            }
            return clone;
        }

        /// <summary>
        /// Destruction happens at once in this stub, children first. Unity instead defers
        /// Object.Destroy until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null)
            {
                obj.destroyed = true;
                ((Component)obj).gameObject.components.Remove((Component)obj);
                return;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Destroy(child.gameObject);
            }
            go.transform.SetParent(null);
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            EngineLoop.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keep = true;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keep;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            EngineLoop.Wake(this);
        }

        /// <summary>
        /// A RectTransform takes the place of the Transform, keeping its place in the hierarchy.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            RectTransform rect = component as RectTransform;
            if (rect != null)
            {
                Transform old = transform;
                rect.SetParent(old.parent);
                rect.localPosition = old.localPosition;
                rect.localScale = old.localScale;
                foreach (Transform child in old.children.ToArray())
                {
                    child.SetParent(rect);
                }
                old.SetParent(null);
                components[components.IndexOf(old)] = rect;
                transform = rect;
                return component;
            }
            components.Add(component);
            EngineLoop.Wake(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c));
        }

        /// <summary>
        /// Only exact name equality is tested here, so a name with slashes never matches. Unity
        /// treats such a name as a hierarchy path.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineLoop.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    EngineLoop.Call((MonoBehaviour)c, methodName);
                }
            }
        }
    }
}
