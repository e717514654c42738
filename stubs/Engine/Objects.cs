// Stand-in for the Unity engine's object model (UnityEngine): objects, components, transforms and
// MonoBehaviour, with only the members the game's scripts call and the host needs. Unity is not
// rebuilt here; see Engine for the frame loop that drives these.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// As in Unity, `if (obj)` is true for an object that exists and was not destroyed.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// The scene the object belongs to: the one being loaded, else the active one.
        /// </summary>
        public string sceneName { get; }
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            sceneName = SceneManager.loadingScene ?? SceneManager.GetActiveScene().name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Adds the component; a MonoBehaviour gets its Awake at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                behaviour.Call("Awake");
            }
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
        }

        internal void Destroy()
        {
            destroyed = true;
            foreach (var component in components)
            {
                component.destroyed = true;
            }
        }

        /// <summary>
        /// The first object of that name that is active in the hierarchy of the loaded scenes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// World position. Nothing here rotates or scales a parent, so it is kept as set.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        /// <summary>
        /// The components of this object, then of its active children, depth first, in order.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            found.AddRange(gameObject.GetComponents<T>());
            foreach (var child in children.Where(c => c.gameObject.activeSelf))
            {
                child.Collect(found);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        /// <summary>
        /// Calls one of Unity's message methods (Awake, Start, Update) where the script has it.
        /// </summary>
        internal void Call(string message)
        {
            var method = Engine.Message(GetType(), message);
            if (method != null)
            {
                ((Action)Delegate.CreateDelegate(typeof(Action), this, method))();
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int waitFrame;
        double waitUntil;
        YieldInstruction waitFor;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Due
        {
            get
            {
                if (waitFor is AsyncOperation operation)
                {
                    return operation.isDone;
                }
                if (waitFor is Coroutine inner)
                {
                    return inner.done;
                }
                return Engine.frameCount > waitFrame && Time.now >= waitUntil - 1e-6;
            }
        }

        /// <summary>
        /// Runs the routine to its next yield and notes what it waits for.
        /// </summary>
        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            waitFrame = Engine.frameCount;
            waitUntil = Time.now;
            waitFor = routine.Current as YieldInstruction;
            if (waitFor is WaitForSeconds wait)
            {
                waitUntil = Time.now + wait.seconds;
            }
        }
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }
}
