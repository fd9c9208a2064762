using System;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Turns the platform back key (Escape) into OnBackPressedCallback, unless the key is switched off.
/// </summary>
public class SystemManager : TMonoSingleton<SystemManager>
{
    public event Action OnBackPressedCallback;

    public bool UseESCKey = true;

    private void Update()
    {
        if (UseESCKey && Input.GetKeyDown("escape") && null != OnBackPressedCallback)
        {
            OnBackPressedCallback();
        }
    }
}
