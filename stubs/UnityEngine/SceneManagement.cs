// Stand-in for Unity's scene manager: there are no scene files here, so loading a scene only renames the
// active scene and tells the sceneUnloaded / sceneLoaded listeners; the host builds the objects itself.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "Splash", buildIndex = 0 };
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => Load(new Scene { name = sceneName, buildIndex = active.buildIndex + 1 });
        public static void LoadScene(int sceneBuildIndex) => Load(new Scene { name = "Scene" + sceneBuildIndex, buildIndex = sceneBuildIndex });

        static void Load(Scene next)
        {
            Scene old = active;
            active = next;
            sceneUnloaded?.Invoke(old);
            sceneLoaded?.Invoke(next, LoadSceneMode.Single);
        }

        /// Host use: start again from the first scene with no listeners.
        public static void Reset(string firstScene = "Splash")
        {
            active = new Scene { name = firstScene, buildIndex = 0 };
            sceneLoaded = null;
            sceneUnloaded = null;
        }
    }
}
