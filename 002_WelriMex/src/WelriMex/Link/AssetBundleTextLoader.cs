using UnityEngine;
using PelbeLor.Library;

namespace WelriMex.Link
{
    /// <summary>
    /// Reads a data file from a downloaded asset bundle, by the bundle's name and the file's name.
    /// </summary>
    public class AssetBundleTextLoader : LogicDataTextLoader
    {
        private readonly string m_bundleName;

        public AssetBundleTextLoader(string bundleName)
        {
            m_bundleName = bundleName;
        }

        public override void LoadTextAsset(string path)
        {
            m_textAsset = TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<TextAsset>(m_bundleName, path);
        }
    }
}
