using System;
using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// Gives the assets of the game's asset bundles. The bundles ship with the game under Resources
/// (a string bag bundle "stringbag_xx" under StringBag/, any other bundle in the folder of its name),
/// so there is nothing to download.
/// </summary>
public class AssetBundleDownLoader : TMonoSingleton<AssetBundleDownLoader>
{
    /// <summary>
    /// Reports the download as done at once: progress 1 with every bundle (none) loaded.
    /// </summary>
    public void DownloadAll(Action<float, int, int> progress, Action done)
    {
        if (progress != null)
        {
            progress(1f, 0, 0);
        }
        if (done != null)
        {
            done();
        }
    }

    public T GetAsset<T>(string bundleName, string assetName) where T : UnityEngine.Object
    {
        string folder = bundleName.StartsWith("stringbag_") ? "StringBag/" + bundleName : bundleName;
        return Resources.Load<T>(string.Format("{0}/{1}", folder, assetName));
    }
}
