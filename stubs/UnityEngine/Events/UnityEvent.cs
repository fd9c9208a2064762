// Stand-in for UnityEngine.Events (Unity engine): UnityAction delegates and UnityEvent listener lists.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Listeners run in the order added; Invoke walks a copy, so a listener may add or clear
    /// listeners mid-call.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> m_calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { m_calls.Add(call); }
        public void RemoveAllListeners() { m_calls.Clear(); }
        public void Invoke() { foreach (UnityAction a in m_calls.ToArray()) a(); }
    }

    [Serializable]
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> m_calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { m_calls.Add(call); }
        public void RemoveAllListeners() { m_calls.Clear(); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_calls.ToArray()) a(arg0); }
    }
}
