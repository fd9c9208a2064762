/*
 * Reads the "effect" data file into a dictionary of EffectData rows through the base class's
 * loadRows and the generic DataUtility loader, since EffectData needs no custom parsing.
 */
using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Item effects, keyed by effect id.
    /// </summary>
    [Serializable]
    public class EffectDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "effect";
        private Dictionary<int, EffectData> m_effectDataDict;

        public Dictionary<int, EffectData> EffectDataDict { get { return m_effectDataDict; } }

        public EffectDataStorage(string path)
        {
            this.Load<EffectDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            // Replaces the whole dictionary on each call; until the first call the property gives
            // null.
            m_effectDataDict = loadRows(plist, DataUtility<EffectData>.LoadFromPlist);
        }
    }
}

namespace WelriMex.Data
{
    [Serializable]
    public class EffectData
    {
        public int effect;      // ConditionEffectType
        public float value;
    }
}
