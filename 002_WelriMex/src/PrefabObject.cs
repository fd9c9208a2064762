using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// An object of the game drawn by a copy of a prefab; the subclass finds its parts in initializeComponent.
/// </summary>
public abstract class PrefabObject
{
    protected GameObject m_prefabObject;

    protected void loadPrefabObject(string path, Vector3 localScale)
    {
        m_prefabObject = InstantiationHelper.Instantiate(ResourceManager.Instance.Load<GameObject>(path));
        m_prefabObject.transform.localScale = localScale;
        initializeComponent();
    }

    protected virtual void initializeComponent()
    {
    }
}
