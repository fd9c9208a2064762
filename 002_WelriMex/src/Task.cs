using System.Collections;
using PelbeLor.Library;

/// <summary>
/// A coroutine that runs without a behaviour of its own.
/// </summary>
public class Task
{
    private IEnumerator m_routine;

    public Task(IEnumerator routine, bool autoStart)
    {
        m_routine = routine;
        if (autoStart)
        {
            CoroutineRunner.Instance.StartCoroutine(m_routine);
        }
    }
}
