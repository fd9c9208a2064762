using UnityEngine;

namespace PelbeLor.Library
{
    /// <summary>
    /// Hidden behaviour that runs the library's coroutines (UpdateTimer, Task) for objects that are not behaviours.
    /// </summary>
    internal class CoroutineRunner : TMonoSingleton<CoroutineRunner>
    {
    }
}
