// Stand-in for UnityEngine.SceneManagement (Unity engine): one active scene by name; loading a scene destroys the root objects not kept by DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string m_name;
        public string name { get { return m_name; } }
    }

    public static class SceneManager
    {
        static string s_active = "Main";

        public static Scene GetActiveScene() { return new Scene { m_name = s_active }; }

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in EngineLoop.s_objects.ToArray())
                if (go.transform.parent == null && !go.m_dontDestroy && !go.m_isAsset) Object.Destroy(go);
            s_active = sceneName;
        }

        internal static void ResetScene()
        {
            s_active = "Main";
        }
    }
}
