// Stand-in for UnityEngine.MonoBehaviour and coroutine yield types (Unity engine): script base with coroutines and Invoke, run by EngineLoop.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? -1 : 1);
            // A missing method throws here, where Unity logs an error and starts nothing.
            if (m == null) throw new MissingMethodException(GetType().Name, methodName);
            object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
            return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, args), methodName);
        }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, co => co.m_method == methodName); }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, co => co.m_root == routine); }
        public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, co => co == routine); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, co => true); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.s_invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, time = Time.time + time, rate = repeatRate });
        }
        public void CancelInvoke() { EngineLoop.s_invokes.RemoveAll(i => i.owner == (object)this); }
        public void CancelInvoke(string methodName) { EngineLoop.s_invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal string m_method;
        internal IEnumerator m_root;
        internal readonly System.Collections.Generic.Stack<IEnumerator> m_stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object m_wait;
        internal float m_resumeTime;
        internal int m_yieldFrame;
        internal bool m_done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitUntil : IEnumerator
    {
        readonly Func<bool> m_predicate;
        public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
        public object Current { get { return null; } }
        public bool MoveNext() { return !m_predicate(); }
        public void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
    }
}
