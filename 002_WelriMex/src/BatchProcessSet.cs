using System;
using System.Collections.Generic;
using PelbeLor.Library;

/// <summary>
/// Steps run one after another: each starts its delay after the previous step called back, so a
/// step that does not call back ends the set there. The last step's callback ends the set.
/// </summary>
public class BatchProcessSet
{
    private readonly List<KeyValuePair<IProcess, float>> m_processes = new List<KeyValuePair<IProcess, float>>();
    private bool m_isStopped;

    public void AddProcess(IProcess process, float delay)
    {
        m_processes.Add(new KeyValuePair<IProcess, float>(process, delay));
    }

    public void Process(Action done = null)
    {
        m_isStopped = false;
        run(0, done);
    }

    private void run(int index, Action done)
    {
        if (m_isStopped)
        {
            return;
        }

        if (index >= m_processes.Count)
        {
            if (done != null)
            {
                done();
            }
            return;
        }

        KeyValuePair<IProcess, float> step = m_processes[index];
        Action start = () =>
        {
            if (m_isStopped == false)
            {
                step.Key.Process(() => run(index + 1, done));
            }
        };

        if (step.Value > 0f)
        {
            new UpdateTimer().Start(step.Value, start);
        }
        else
        {
            start();
        }
    }

    public void Stop()
    {
        m_isStopped = true;
        foreach (KeyValuePair<IProcess, float> step in m_processes)
        {
            step.Key.Stop();
        }
    }

    public void Pause(float time)
    {
        foreach (KeyValuePair<IProcess, float> step in m_processes)
        {
            step.Key.Pause(time);
        }
    }
}
