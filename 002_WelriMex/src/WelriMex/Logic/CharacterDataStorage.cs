/*
 * Reads the "character" data file into a dictionary of CharacterData rows, with
 * CharacterData.LoadFromPlist turning each row's PList into typed fields. The storage's
 * constructor passes the file path to the base class's generic Load, and its Load(PList) override
 * builds the dictionary through loadRows. Each row's "attack" table is split into three
 * dictionaries that share the same attack animation keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Playable characters, keyed by character id.
    /// </summary>
    [Serializable]
    public class CharacterDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "character";
        private Dictionary<int, CharacterData> m_characterDataDict;

        public Dictionary<int, CharacterData> CharacterDataDict { get { return m_characterDataDict; } }

        public CharacterDataStorage(string path)
        {
            // The file name is appended with no separator, so path must already end in one:
            // "Data/" gives "Data/character".
            this.Load<CharacterDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            // Assigns a new dictionary instead of merging, so a second call drops earlier rows.
            // The field has no initializer, so the property gives null until this has run.
            m_characterDataDict = loadRows(plist, CharacterData.LoadFromPlist);
        }
    }
}

[Serializable]
public class CharacterData
{
    public string name;
    public string desc;
    public int free;            // 1 = owned from the start
    public int level_limit;     // account level needed to buy
    public int gold_cost;
    public int cash_cost;
    public List<int> skillList; // SkillLeaderData ids
    public string dieSound;     // InGameAudioClipType name
    public float dieSoundDelay;
    public Dictionary<int, string> attackSoundDict;         // by attack animation: InGameAudioClipType name
    public Dictionary<int, float> attackSoundDelayDict;     // by attack animation: seconds
    public Dictionary<int, List<float>> comboTimeDic;       // by attack animation: hit times in seconds

    /// <summary>
    /// "attack" maps each attack animation number to {sound, sound_delay, combo_time: [seconds]}.
    /// </summary>
    public static CharacterData LoadFromPlist(PList plist)
    {
        CharacterData entry = new CharacterData();
        entry.name = (string)plist["name"];
        entry.desc = (string)plist["desc"];
        // These are unboxing casts, so a number stored as anything but a boxed int (a long, say)
        // throws InvalidCastException. The float fields go through Convert.ToSingle instead and
        // accept any numeric type.
        entry.free = (int)plist["free"];
        entry.level_limit = (int)plist["level_limit"];
        entry.gold_cost = (int)plist["gold_cost"];
        entry.cash_cost = (int)plist["cash_cost"];
        // Cast<int> unboxes each element, so every skill id in the array must be stored as an int.
        entry.skillList = ((List<object>)plist["skill"]).Cast<int>().ToList();
        entry.dieSound = (string)plist["die_sound"];
        entry.dieSoundDelay = Convert.ToSingle(plist["die_sound_delay"]);
        entry.attackSoundDict = new Dictionary<int, string>();
        entry.attackSoundDelayDict = new Dictionary<int, float>();
        entry.comboTimeDic = new Dictionary<int, List<float>>();
        foreach (KeyValuePair<string, object> item in (PList)plist["attack"])
        {
            // Keys are parsed as integers: "3" gives 3, and a non-numeric key throws
            // FormatException. If "03" and "3" are both present, they both give 3, so the second
            // Add throws ArgumentException.
            int animation = int.Parse(item.Key);
            PList attack = (PList)item.Value;
            entry.attackSoundDict.Add(animation, (string)attack["sound"]);
            entry.attackSoundDelayDict.Add(animation, Convert.ToSingle(attack["sound_delay"]));
            // Example: {"2": {sound_delay: 0.25, combo_time: [0.1, 0.4]}} gives
            // attackSoundDelayDict[2] = 0.25f and comboTimeDic[2] = [0.1f, 0.4f], kept in array
            // order.
            entry.comboTimeDic.Add(animation, ((List<object>)attack["combo_time"]).Select(Convert.ToSingle).ToList());
        }
        return entry;
    }
}
