using UnityEngine;

namespace PelbeLor.Library
{
    /// <summary>
    /// One component of T per process. Instance finds the registered one or makes a GameObject named after T
    /// that carries it; Initialize runs once when the instance registers, Destroy when it is torn down.
    /// </summary>
    public abstract class TMonoSingleton<T> : MonoBehaviour where T : TMonoSingleton<T>
    {
        private static T m_instance;
        private bool m_isInitialized;

        public static T Instance
        {
            get
            {
                if (m_instance == null)
                {
                    GameObject owner = new GameObject(typeof(T).Name);
                    TMonoSingleton<T> component = owner.AddComponent<T>();
                    // Awake has registered it already; this covers an owner whose Awake did not run.
                    component.register();
                }
                return m_instance;
            }
        }

        public virtual void Initialize()
        {
        }

        public virtual void Destroy()
        {
        }

        protected virtual void Awake()
        {
            register();
        }

        protected virtual void OnDestroy()
        {
            if (m_instance != this)
            {
                return;
            }
            Destroy();
            m_instance = null;
        }

        private void register()
        {
            if (m_instance == null)
            {
                // One placed in a scene outlives the scene, as a made one does.
                m_instance = (T)this;
                Object.DontDestroyOnLoad(gameObject);
            }
            if (m_instance == this && m_isInitialized == false)
            {
                m_isInitialized = true;
                Initialize();
            }
        }
    }
}
