// Stand-in for UnityEngine.SceneManagement (Unity engine): one active scene by name; loading a scene destroys the root objects not kept by DontDestroyOnLoad, then makes the objects its description "Scenes/<name>.prefab" lists (syntax in PrefabDescription.cs).
using System.Collections.Generic;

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

        /// <summary>
        /// Loading happens at once, inside this call, where Unity finishes loading on the next
        /// frame. With no description, the old roots are still destroyed and the scene stays empty.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in EngineLoop.s_objects.ToArray())
                if (go.transform.parent == null && !go.m_dontDestroy && !go.m_isAsset) Object.Destroy(go);
            s_active = sceneName;
            PrefabDescription scene = Resources.Describe("Scenes/" + sceneName);
            Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
            foreach (string path in scene == null ? new List<string>() : scene.m_paths) make(scene, path, made);
        }

        static GameObject make(PrefabDescription scene, string path, Dictionary<string, GameObject> made)
        {
            if (made.TryGetValue(path, out GameObject go)) return go;
            int slash = path.LastIndexOf('/');
            Transform parent = slash < 0 ? null : make(scene, path.Substring(0, slash), made).transform;
            string name = path.Substring(slash + 1);
            PrefabDescription.Statement s = scene.Find(path);
            if (s != null && s.m_value != null)
            {
                GameObject prefab = Resources.Load<GameObject>(s.m_value);
                go = Engine.CloneObject(prefab, parent, name, !s.m_hidden);
            }
            else go = Engine.MakeObject(name, parent, s, null, "");
            return made[path] = go;
        }

        internal static void ResetScene()
        {
            s_active = "Main";
        }
    }
}
