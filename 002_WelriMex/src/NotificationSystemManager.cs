using System;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Keeps the keys of the local notifications this device has set, saved in PlayerPrefs as a comma list.
/// Nothing is scheduled with the system here.
/// </summary>
public class NotificationSystemManager : TMonoSingleton<NotificationSystemManager>
{
    private const string m_kKeyListPrefsKey = "notificationkeylist";

    private List<string> m_keyList = new List<string>();

    public List<string> KeyList { get { return m_keyList; } }

    public void LoadKeyList()
    {
        m_keyList = new List<string>(PlayerPrefs.GetString(m_kKeyListPrefsKey, string.Empty)
            .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
    }
}
