using UnityEngine;

namespace WelriMex.Link
{
    /// <summary>
    /// Reads one data file as a TextAsset; m_textAsset is null when the file is not there.
    /// </summary>
    public abstract class LogicDataTextLoader
    {
        public TextAsset m_textAsset;

        public abstract void LoadTextAsset(string path);
    }
}
