using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// The slideshows shown while the game downloads, keyed by slideshow id.
    /// </summary>
    [Serializable]
    public class DownloadStoryTellingDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "download_storytelling";
        private Dictionary<int, DownloadStoryTellingData> m_downloadStoryTellingDataDict;

        public Dictionary<int, DownloadStoryTellingData> DownloadStoryTellingDataDict { get { return m_downloadStoryTellingDataDict; } }

        public DownloadStoryTellingDataStorage(string path)
        {
            this.Load<DownloadStoryTellingDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_downloadStoryTellingDataDict = loadRows(plist, DownloadStoryTellingData.LoadFromPlist);
        }
    }
}

[Serializable]
public class DownloadStoryTellingData
{
    public string sound;    // CommonAudioClip name of the background music
    public List<DownloadStoryTellingDetailData> detailDataList;

    /// <summary>
    /// "detail" is the array of pages in order.
    /// </summary>
    public static DownloadStoryTellingData LoadFromPlist(PList plist)
    {
        DownloadStoryTellingData entry = new DownloadStoryTellingData();
        entry.sound = (string)plist["sound"];
        entry.detailDataList = new List<DownloadStoryTellingDetailData>();
        foreach (PList page in (List<object>)plist["detail"])
        {
            entry.detailDataList.Add(DataUtility<DownloadStoryTellingDetailData>.LoadFromPlist(page));
        }
        return entry;
    }
}

[Serializable]
public class DownloadStoryTellingDetailData
{
    public int page_type;           // StoryTellingDetailPageType
    public string dialog;           // string bag key
    public string image;            // sprite under Sprites/Prologue
    public float effect_duration;   // milliseconds of the page's fade
}
