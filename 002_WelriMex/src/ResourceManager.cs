using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Loads assets from Resources once per path and hands out the same asset afterwards.
/// </summary>
public class ResourceManager : TMonoSingleton<ResourceManager>
{
    private readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>();

    public T Load<T>(string path) where T : Object
    {
        Object asset;
        if (!m_loaded.TryGetValue(path, out asset) || !(asset is T))
        {
            asset = Resources.Load<T>(path);
            m_loaded[path] = asset;
        }
        return asset as T;
    }
}
