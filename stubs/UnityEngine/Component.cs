// Stand-in for the Unity engine (UnityEngine): components, behaviours and their coroutines, transforms,
// the camera and the animator, with only the members the game calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Routine
        {
            public IEnumerator body;
            public int frame;
            public double time;
        }

        internal bool awoken, started;
        internal List<Routine> routines = new List<Routine>();

        /// <summary>
        /// Runs to the first yield at once: null waits a frame, WaitForSeconds waits scaled time.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine { body = routine };
            routines.Add(r);
            Step(r);
        }

        private void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            // Any other yielded value, a nested IEnumerator included, only waits one frame here,
            // unlike Unity, which runs a yielded IEnumerator to its end first.
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.frame = EngineLoop.frame + 1;
            r.time = EngineLoop.time + (wait != null ? wait.seconds : 0);
        }

        internal void RunCoroutines()
        {
            if (!gameObject.activeInHierarchy)
            {
                routines.Clear();
            }
            foreach (Routine r in routines.ToArray())
            {
                if (routines.Contains(r) && EngineLoop.frame >= r.frame && EngineLoop.time >= r.time - 1e-5)
                {
                    Step(r);
                }
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Position only: no rotation, and scale does not reach the children.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        private Transform m_parent;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public Transform parent { get { return m_parent; } set { SetParent(value); } }

        /// <summary>
        /// Keeps the world position, as Unity does by default.
        /// </summary>
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            if (m_parent != null)
            {
                m_parent.children.Remove(this);
            }
            m_parent = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            position = world;
        }

        /// <summary>
        /// Only direct children are searched and a "/" path is not followed, unlike Unity's
        /// Transform.Find, which walks such a path down.
        /// </summary>
        public Transform Find(string n)
        {
            return children.Find(c => c.name == n);
        }

        public void SetAsFirstSibling()
        {
            if (m_parent != null)
            {
                m_parent.children.Remove(this);
                m_parent.children.Insert(0, this);
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    /// <summary>
    /// Orthographic only, looking down the z axis from its position.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 1;

        /// <summary>
        /// The first object with any Camera is taken, active or not, with no MainCamera tag check,
        /// unlike Unity.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.objects)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
        }
    }

    public class Animator : Behaviour
    {
        public string state;

        public void Play(string stateName, int layer)
        {
            state = stateName;
        }
    }

    public class Sprite : Object
    {
    }
}
