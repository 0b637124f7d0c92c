// Stand-in for Unity's scene management: scenes loaded by name, their root objects, sceneLoaded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        internal int handle;
        public bool IsValid() => handle != 0;
        public GameObject[] GetRootGameObjects()
        {
            int h = handle;
            return Object.all.OfType<GameObject>().Where(g => !g.destroyed && g.ownerScene.handle == h && g.transform.parent == null
                && (g.hideFlags & HideFlags.DontSave) == 0).ToArray();
        }
    }

    public static class SceneManager
    {
        static Scene active;
        static int loads;

        /// <summary>Stand-in only: the scenes in the build, by name, each with what fills it.</summary>
        public static readonly Dictionary<string, Action> scenesInBuild = new Dictionary<string, Action>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        /// <summary>Unloads the scene's objects (those marked DontSave are in no scene); builds the new scene and tells sceneLoaded.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!scenesInBuild.TryGetValue(sceneName, out var build))
            {
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var root in active.IsValid() ? active.GetRootGameObjects() : new GameObject[0]) root.DestroyNow();
            active = new Scene { name = sceneName, handle = ++loads };
            build();
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
