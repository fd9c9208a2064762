using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// The screens of each scene, keyed by scene (SceneType name).
    /// </summary>
    [Serializable]
    public class SceneDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "scene";
        private Dictionary<SceneType, SceneData> m_sceneDataDict;

        public Dictionary<SceneType, SceneData> SceneDataDict { get { return m_sceneDataDict; } }

        public SceneDataStorage(string path)
        {
            this.Load<SceneDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_sceneDataDict = new Dictionary<SceneType, SceneData>();
            foreach (KeyValuePair<string, object> item in plist)
            {
                m_sceneDataDict.Add((SceneType)Enum.Parse(typeof(SceneType), item.Key), SceneData.LoadFromPlist((PList)item.Value));
            }
        }
    }
}

namespace WelriMex.Data
{
    [Serializable]
    public class SceneData
    {
        /// <summary>
        /// Each screen with its path under "UI Root"; the path's last segment names its component.
        /// </summary>
        public List<KeyValuePair<UIType, string>> uiList;

        /// <summary>
        /// "ui" maps UIType names to paths, in the order the screens are set up.
        /// </summary>
        public static SceneData LoadFromPlist(PList plist)
        {
            SceneData entry = new SceneData();
            entry.uiList = new List<KeyValuePair<UIType, string>>();
            foreach (KeyValuePair<string, object> item in (PList)plist["ui"])
            {
                entry.uiList.Add(new KeyValuePair<UIType, string>((UIType)Enum.Parse(typeof(UIType), item.Key), (string)item.Value));
            }
            return entry;
        }
    }
}
