using System;
using System.Collections;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// Changes the Unity scene and swaps the UI data of the scene left for that of the scene entered.
/// </summary>
public class SceneManager : TMonoSingleton<SceneManager>
{
    public SceneType CurrentScene { get; private set; }

    /// <summary>
    /// onLoaded and onDone both run once the new scene's UIs are initialized, onLoaded first; then the first screen
    /// the scene holds opens, unless they opened one. As in Unity, the
    /// scene loads on the next frame, so the caller's code after ChangeScene runs before them.
    /// </summary>
    public void ChangeScene(SceneType type, Action onLoaded = null, Action onDone = null)
    {
        StartCoroutine(changeScene(type, onLoaded, onDone));
    }

    private IEnumerator changeScene(SceneType type, Action onLoaded, Action onDone)
    {
        yield return null;
        UIManager.Instance.DisposeOfCurrentSceneData();
        UnityEngine.SceneManagement.SceneManager.LoadScene(type.ToString().Substring(1));
        CurrentScene = type;
        UIManager.Instance.InitializeCurrentSceneData();

        if (null != onLoaded)
        {
            onLoaded();
        }
        if (null != onDone)
        {
            onDone();
        }

        // A screen the scene holds shows when nothing else was opened (the login scene holds its login screen).
        if (null == UIManager.Instance.GetCurrentUI())
        {
            Transform uiRoot = GameObject.Find("UI Root").transform;
            foreach (KeyValuePair<UIType, string> screen in LogicDataManager.Instance.SceneDataStorage.SceneDataDict[type].uiList)
            {
                if (null != uiRoot.FindChild(screen.Value))
                {
                    UIManager.Instance.Open(screen.Key);
                    break;
                }
            }
        }
    }
}
