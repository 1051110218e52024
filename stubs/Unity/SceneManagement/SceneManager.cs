// Stand-in for Unity: UnityEngine.SceneManagement.SceneManager. The host registers a method that builds each scene. Not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
        private static string activeSceneName = "";

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static void RegisterScene(string sceneName, Func<GameObject> build) => builders[sceneName] = build;

        public static Scene GetActiveScene() => new Scene(activeSceneName);

        // Destroys the objects of the loaded scene, builds the named one inactive, then activates it
        public static void LoadScene(string sceneName)
        {
            foreach (var root in roots.ToArray())
                root.SetActive(false);
            roots.Clear();

            activeSceneName = sceneName;
            if (builders.TryGetValue(sceneName, out var build))
                build().SetActive(true);
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
    }
}
