using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// A data table read from one plist file; each storage turns the plist into its rows in Load(PList).
    /// </summary>
    [Serializable]
    public abstract class LogicDataStorageBase
    {
        /// <summary>
        /// Where Load(path) reads from: the asset bundle named by the path's folder, or Resources.
        /// </summary>
        protected bool m_useAssetBundle;

        public abstract void Load(PList plist);

        public void Load<T>(string path, bool useAssetBundle) where T : LogicDataStorageBase
        {
            m_useAssetBundle = useAssetBundle;
            Load(path);
        }

        public void Load(string path)
        {
            LogicDataTextLoader dataLoader;
            if (m_useAssetBundle)
            {
                dataLoader = new AssetBundleTextLoader(Path.GetDirectoryName(path).Replace('\\', '/'));
                dataLoader.LoadTextAsset(Path.GetFileName(path));
            }
            else
            {
                dataLoader = new ResourcesTextLoader();
                dataLoader.LoadTextAsset(path);
            }
            if (dataLoader.m_textAsset == null)
            {
                throw new FileNotFoundException("Data file not found", path);
            }
            loadTextAsset(dataLoader.m_textAsset);
        }

        protected void loadTextAsset(TextAsset textAsset)
        {
            Load((PList)textAsset.text);
        }

        /// <summary>
        /// Rows keyed by the integer form of each top-level key; a key that is not an integer or
        /// that repeats throws.
        /// </summary>
        protected static Dictionary<int, T> loadRows<T>(PList plist, Func<PList, T> loadRow)
        {
            Dictionary<int, T> rows = new Dictionary<int, T>();
            foreach (KeyValuePair<string, object> item in plist)
            {
                rows.Add(int.Parse(item.Key), loadRow((PList)item.Value));
            }
            return rows;
        }
    }
}
