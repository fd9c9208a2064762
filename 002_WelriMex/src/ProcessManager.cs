using System;
using PelbeLor.Library;

/// <summary>
/// Starts batch process sets; done runs when the set's last step has called back.
/// </summary>
public class ProcessManager : TMonoSingleton<ProcessManager>
{
    public void StartProcess(BatchProcessSet set, Action done = null)
    {
        set.Process(done);
    }
}
