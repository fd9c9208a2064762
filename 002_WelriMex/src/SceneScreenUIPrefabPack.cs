using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The screen UI prefabs UIManager instantiates when a screen is not part of the scene, keyed by the
/// UIType each screen reports. A screen's prefab is Prefabs/ScreenUI/{class name}; when two screens
/// report one type, the one named "UI" + type name (without 'k') wins.
/// </summary>
public class SceneScreenUIPrefabPack : MonoBehaviour
{
    private const string m_kPrefabPath = "Prefabs/ScreenUI/";

    private Dictionary<UIType, GameObject> m_sceneUIPrefabDict = new Dictionary<UIType, GameObject>();

    public Dictionary<UIType, GameObject> SceneUIPrefabDict { get { return m_sceneUIPrefabDict; } }

    public void Initialize()
    {
        m_sceneUIPrefabDict = new Dictionary<UIType, GameObject>();

        List<Type> screenTypes = new List<Type>(Array.FindAll(typeof(SceneScreenUIPrefabPack).Assembly.GetTypes(),
            type => !type.IsAbstract && typeof(IUI).IsAssignableFrom(type) && typeof(MonoBehaviour).IsAssignableFrom(type)));
        screenTypes.Sort((x, y) => string.CompareOrdinal(x.Name, y.Name));

        foreach (Type screenType in screenTypes)
        {
            GameObject prefab = Resources.Load<GameObject>(m_kPrefabPath + screenType.Name);
            IUI ui = (null == prefab) ? null : prefab.transform.GetComponent(screenType.Name) as IUI;
            if (null == ui)
            {
                continue;
            }

            UIType uiType = ui.GetUIType();
            if (!m_sceneUIPrefabDict.ContainsKey(uiType) || screenType.Name == "UI" + uiType.ToString().Substring(1))
            {
                m_sceneUIPrefabDict[uiType] = prefab;
            }
        }
    }
}
