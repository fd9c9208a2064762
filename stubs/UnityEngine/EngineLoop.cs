// Stand-in for Unity's player loop (Unity engine): EngineLoop.Step() runs one frame (Start, Update, Invoke, coroutines, LateUpdate); Time advances by a fixed step.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 1f / 30f;

        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float time;
            public float rate;
        }

        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> s_invokes = new List<Invocation>();
        internal static readonly List<KeyValuePair<Object, float>> s_delayedDestroys = new List<KeyValuePair<Object, float>>();

        public static int Frame { get; private set; }
        public static Exception LastError { get; internal set; }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>
        /// A frame here sends no FixedUpdate and runs no physics, unlike Unity's player loop.
        /// </summary>
        public static void Step()
        {
            Frame++;
            // Time moves by the fixed FrameTime on every step instead of by measured time.
            // realtimeSinceStartup also advances by that step rather than by the wall clock.
            Time.Advance(FrameTime);
            MonoBehaviour[] all = s_behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_awoken && !mb.m_started && mb.isActiveAndEnabled)
                {
                    mb.m_started = true;
                    Engine.Send(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in all) if (mb.m_started && mb.isActiveAndEnabled) Engine.Send(mb, "Update");
            foreach (Invocation inv in s_invokes.ToArray())
            {
                if (inv.time > Time.time) continue;
                if (inv.rate > 0f) inv.time += inv.rate; else s_invokes.Remove(inv);
                if (Object.Alive(inv.owner)) Engine.Send(inv.owner, inv.method);
                else s_invokes.Remove(inv);
            }
            runCoroutines();
            foreach (MonoBehaviour mb in all) if (mb.m_started && mb.isActiveAndEnabled) Engine.Send(mb, "LateUpdate");
            foreach (KeyValuePair<Object, float> d in s_delayedDestroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                s_delayedDestroys.Remove(d);
                Engine.Destroy(d.Key);
            }
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
            s_coroutines.RemoveAll(co => co.m_done);
        }

        public static void Reset()
        {
            // Objects go as at quit (Application.quitting is raised): OnDestroy runs, so static events lose the handlers of
            // this run's objects; objects that an OnDestroy makes go the same way.
            Application.RaiseQuitting();
            for (int pass = 0; pass < 3; pass++)
            {
                foreach (GameObject go in s_objects.ToArray()) if (go.transform.parent == null) Engine.Destroy(go);
            }
            foreach (GameObject go in s_objects.ToArray())
            {
                go.m_destroyed = true;
                foreach (Component c in go.m_components) c.m_destroyed = true;
            }
            s_objects.Clear();
            s_behaviours.Clear();
            foreach (Coroutine co in s_coroutines) co.m_done = true;
            s_coroutines.Clear();
            s_invokes.Clear();
            s_delayedDestroys.Clear();
            Frame = 0;
            LastError = null;
            Time.ResetClock();
            PlayerPrefs.DeleteAll();
            Resources.ClearCache();
            SceneManagement.SceneManager.ResetScene();
            Purchasing.FakeStore.Pays = false;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            Coroutine co = new Coroutine { m_owner = owner, m_method = method, m_root = routine };
            if (routine == null || !owner.gameObject.activeInHierarchy)
            {
                if (routine != null) Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                co.m_done = true;
                return co;
            }
            co.m_stack.Push(routine);
            s_coroutines.Add(co);
            advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_coroutines) if (co.m_owner == (object)owner && match(co)) co.m_done = true;
        }

        static void runCoroutines()
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done) continue;
                if (!co.m_owner.gameObject.activeInHierarchy || co.m_owner.m_destroyed)
                {
                    co.m_done = true;
                    continue;
                }
                if (co.m_yieldFrame >= Frame) continue;
                if (co.m_wait is WaitForSeconds && Time.time < co.m_resumeTime) continue;
                if (co.m_wait is Coroutine inner && !inner.m_done) continue;
                advance(co);
            }
        }

        static void advance(Coroutine co)
        {
            while (!co.m_done)
            {
                if (co.m_stack.Count == 0)
                {
                    co.m_done = true;
                    return;
                }
                IEnumerator top = co.m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Engine.Report(e);
                    co.m_done = true;
                    return;
                }
                if (!moved)
                {
                    co.m_stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && nested != top)
                {
                    co.m_stack.Push(nested);
                    continue;
                }
                co.m_wait = y;
                co.m_yieldFrame = Frame;
                if (y is WaitForSeconds w) co.m_resumeTime = Time.time + w.m_seconds;
                return;
            }
        }
    }

    public static class Time
    {
        static float s_scale = 1f;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale { get { return s_scale; } set { s_scale = value; } }

        internal static void Advance(float step)
        {
            unscaledDeltaTime = step;
            realtimeSinceStartup += step;
            deltaTime = step * s_scale;
            time += deltaTime;
        }

        internal static void ResetClock()
        {
            deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f;
            s_scale = 1f;
        }
    }
}
