// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). Scenes are not files here: the
// host builds a scene's objects from the sceneLoaded event. Loads and unloads take effect at the
// end of the frame, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }

        internal Scene(string name)
        {
            this.name = name;
        }
    }

    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static class SceneManager
    {
        static readonly List<Scene> loaded = new List<Scene>();
        static readonly List<(string name, AsyncOperation operation)> pendingAdditive = new List<(string, AsyncOperation)>();
        static readonly List<(string name, AsyncOperation operation)> pendingUnloads = new List<(string, AsyncOperation)>();
        static string pendingSingle;

        /// <summary>
        /// The scene whose sceneLoaded handlers are running, so new objects belong to it.
        /// </summary>
        internal static string loadingScene;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static int sceneCount
        {
            get { return loaded.Count; }
        }

        public static Scene GetSceneAt(int index)
        {
            return loaded[index];
        }

        public static Scene GetActiveScene()
        {
            return loaded.Count > 0 ? loaded[0] : default;
        }

        /// <summary>
        /// Replaces the loaded scenes at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            pendingSingle = sceneName;
        }

        /// <summary>
        /// Loads the scene beside the others; it comes in once allowSceneActivation is true.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var operation = new AsyncOperation();
            if (mode == LoadSceneMode.Single)
            {
                pendingSingle = sceneName;
                operation.isDone = true;
            }
            else
            {
                pendingAdditive.Add((sceneName, operation));
            }
            return operation;
        }

        /// <summary>
        /// Unloads a loaded scene at the end of the frame. A scene that is not loaded gives null.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            if (!loaded.Any(s => s.name == sceneName))
            {
                return null;
            }
            var operation = new AsyncOperation();
            pendingUnloads.Add((sceneName, operation));
            return operation;
        }

        internal static void ProcessPending()
        {
            foreach (var (name, operation) in pendingUnloads.ToList())
            {
                Engine.DestroyScene(name);
                loaded.RemoveAll(s => s.name == name);
                operation.isDone = true;
            }
            pendingUnloads.Clear();
            foreach (var pending in pendingAdditive.Where(p => p.operation.allowSceneActivation).ToList())
            {
                pendingAdditive.Remove(pending);
                Load(pending.name, LoadSceneMode.Additive);
                pending.operation.isDone = true;
            }
            if (pendingSingle != null)
            {
                string name = pendingSingle;
                pendingSingle = null;
                Engine.DestroyScene(null);
                loaded.Clear();
                pendingAdditive.Clear();
                Load(name, LoadSceneMode.Single);
            }
        }

        static void Load(string name, LoadSceneMode mode)
        {
            var scene = new Scene(name);
            loaded.Add(scene);
            loadingScene = name;
            try
            {
                sceneLoaded?.Invoke(scene, mode);
            }
            finally
            {
                loadingScene = null;
            }
        }

        internal static void Clear()
        {
            loaded.Clear();
            pendingAdditive.Clear();
            pendingUnloads.Clear();
            pendingSingle = null;
        }
    }
}
