// Stand-in for UnityEngine.Component and Behaviour (Unity engine): a part attached to a GameObject.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Forwards name, transform and component lookups to the owning GameObject; Behaviour's enabled
    /// sends OnEnable or OnDisable only to an awoken, undestroyed MonoBehaviour on an active
    /// object.
    /// </summary>
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.transform; } }
        public override string name
        {
            get { return m_gameObject?.name; }
            set { if (m_gameObject != null) m_gameObject.name = value; }
        }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb && mb.m_awoken && !m_destroyed && gameObject.activeInHierarchy)
                    Engine.Send(mb, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && !m_destroyed && gameObject != null && gameObject.activeInHierarchy; } }
    }
}
