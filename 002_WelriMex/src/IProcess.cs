using System;

/// <summary>
/// One step of a BatchProcessSet; Process calls back when the step is done.
/// </summary>
public interface IProcess
{
    void Process(Action callback = null);
    void Stop();
    void Pause(float time);
}
