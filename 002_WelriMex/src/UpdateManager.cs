using System;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Drives the battle's registered updates once a frame, with the frame time, after Start.
/// </summary>
public class UpdateManager : TMonoSingleton<UpdateManager>
{
    private readonly List<Action<float>> m_updates = new List<Action<float>>();
    private bool m_isRunning;

    public void Add(Action<float> update)
    {
        m_updates.Add(update);
    }

    public void Remove(Action<float> update)
    {
        m_updates.Remove(update);
    }

    public void Start()
    {
        m_isRunning = true;
    }

    private void Update()
    {
        if (!m_isRunning)
        {
            return;
        }
        float deltaTime = Time.deltaTime;
        foreach (Action<float> update in m_updates.ToArray())
        {
            update(deltaTime);
        }
    }
}
