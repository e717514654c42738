// Stand-in for the Unity engine's player loop: the host calls Engine.Frame to run one frame, as
// Unity's player would. Not part of Unity's API; Unity itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static int frameCount;

        /// <summary>
        /// The objects of the loaded scenes, in the order they were made.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// The scripts of the loaded scenes, in the order they were added.
        /// </summary>
        public static IReadOnlyList<MonoBehaviour> Behaviours
        {
            get { return behaviours; }
        }

        /// <summary>
        /// Runs one frame of the given length: pending Starts, then Updates, then the coroutines
        /// that are due, then pending scene loads.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds;
            Time.now += seconds;
            foreach (var behaviour in Running().Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in Running().Where(b => b.started).ToList())
            {
                behaviour.Call("Update");
            }
            foreach (var coroutine in coroutines.ToList())
            {
                if (!coroutine.owner.destroyed && !coroutine.done && coroutine.Due)
                {
                    coroutine.Step();
                }
            }
            coroutines.RemoveAll(c => c.done || c.owner.destroyed);
            SceneManager.ProcessPending();
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return behaviours.Where(b => b.enabled && b.gameObject.activeInHierarchy);
        }

        /// <summary>
        /// Destroys the objects of one scene, or of every scene when sceneName is null.
        /// </summary>
        internal static void DestroyScene(string sceneName)
        {
            foreach (var obj in objects.Where(o => sceneName == null || o.sceneName == sceneName))
            {
                obj.Destroy();
            }
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
        }

        /// <summary>
        /// Starts the engine afresh, as a new run of the player: no scenes, objects, time, input or
        /// records.
        /// </summary>
        public static void Reset()
        {
            DestroyScene(null);
            SceneManager.Clear();
            frameCount = 0;
            Time.now = 0;
            Time.deltaTime = 0;
            Input.heldKeys.Clear();
            Input.activeTouches.Clear();
            AudioSource.played.Clear();
            AudioListener.volume = 1f;
            Application.openedURLs.Clear();
            Application.quitRequested = false;
        }

        internal static MethodInfo Message(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out var method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                messages[(type, name)] = method;
            }
            return method;
        }
    }
}
