using UnityEngine;

namespace WelriMex.Link
{
    /// <summary>
    /// Reads a data file shipped in Resources, by its path without extension.
    /// </summary>
    public class ResourcesTextLoader : LogicDataTextLoader
    {
        public override void LoadTextAsset(string path)
        {
            m_textAsset = Resources.Load<TextAsset>(path);
        }
    }
}
