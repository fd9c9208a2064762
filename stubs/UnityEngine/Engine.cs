// Stand-in for Unity's scene loading and message sending (Unity engine): fills serialized fields as a scene/prefab would, sends Awake/OnEnable/OnDisable/OnDestroy by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxFillDepth = 6;
        static readonly List<Type> s_fillPath = new List<Type>();
        static readonly Dictionary<string, Type> s_behaviourTypes = new Dictionary<string, Type>();
        static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            EngineLoop.LastError = e;
            Debug.LogException(e);
        }

        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            string key = type.FullName + ":" + name + ":" + argc;
            if (s_methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Members))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (argc >= 0 ? n == argc : n <= 1) { found = m; if (n == 0) break; }
                }
            }
            s_methods[key] = found;
            return found;
        }

        internal static void Send(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m == null) return;
            try
            {
                object r = m.Invoke(mb, null);
                if (r is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.m_destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                if (nowActive) Wake(mb);
                else
                {
                    if (mb.m_awoken && mb.enabled) Send(mb, "OnDisable");
                    EngineLoop.StopCoroutines(mb, co => true);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf) ActiveChanged(child.gameObject, nowActive);
        }

        internal static void Destroy(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) ActiveChanged(go, false);
                go.transform.m_parent?.m_children.Remove(go.transform);
                go.transform.m_parent = null;
                destroyTree(go);
            }
            else if (obj is Transform t) Destroy(t.gameObject);
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) destroyBehaviour(mb, true);
                c.gameObject.m_components.Remove(c);
                c.m_destroyed = true;
            }
            else obj.m_destroyed = true;
        }

        static void destroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.m_children.ToArray()) destroyTree(child.gameObject);
            foreach (Component c in go.m_components.ToArray())
            {
                if (c is MonoBehaviour mb) destroyBehaviour(mb, false);
                c.m_destroyed = true;
            }
            go.m_destroyed = true;
            EngineLoop.s_objects.Remove(go);
        }

        static void destroyBehaviour(MonoBehaviour mb, bool disable)
        {
            if (disable && mb.m_awoken && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
            EngineLoop.StopCoroutines(mb, co => true);
            mb.CancelInvoke();
            if (mb.m_awoken) Send(mb, "OnDestroy");
        }

        internal static GameObject MakePrefab(string name, Type component)
        {
            GameObject prefab = new GameObject(name);
            prefab.m_isAsset = true;
            prefab.m_dontDestroy = true;
            if (component != null) prefab.AddComponent(component);
            return prefab;
        }

        internal static Type FindBehaviour(string name)
        {
            if (s_behaviourTypes.TryGetValue(name, out Type found)) return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t != null && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase) && !t.IsAbstract
                        && !t.ContainsGenericParameters && typeof(MonoBehaviour).IsAssignableFrom(t)) return s_behaviourTypes[name] = t;
                }
            }
            return null;
        }

        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject src) return cloneObject(src, parent);
            if (original is Component comp)
            {
                GameObject copy = cloneObject(comp.gameObject, parent);
                return copy.GetComponent(comp.GetType());
            }
            Object o = (Object)Activator.CreateInstance(original.GetType(), true);
            o.name = original.name + "(Clone)";
            return o;
        }

        static GameObject cloneObject(GameObject src, Transform parent)
        {
            GameObject go = new GameObject(src.name + "(Clone)");
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer;
            go.transform.SetParent(parent, false);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            go.transform.localEulerAngles = src.transform.localEulerAngles;
            foreach (Component c in src.m_components.ToArray())
            {
                if (c is Transform) continue;
                Component n = go.AddComponent(c.GetType());
                if (n is Behaviour b) b.enabled = ((Behaviour)c).enabled;
            }
            return go;
        }

        internal static void FillFields(object target, Transform owner)
        {
            if (s_fillPath.Count >= MaxFillDepth) return;
            s_fillPath.Add(target.GetType());
            try
            {
                for (Type t = target.GetType(); t != null && t.Assembly != typeof(Object).Assembly && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(Members))
                    {
                        if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                        if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                        if (f.GetValue(target) != null) continue;
                        object value = makeValue(f.FieldType, f.Name, owner);
                        if (value != null) f.SetValue(target, value);
                    }
                }
            }
            finally
            {
                s_fillPath.RemoveAt(s_fillPath.Count - 1);
            }
        }

        static object makeValue(Type ft, string name, Transform owner)
        {
            if (ft == typeof(string)) return "";
            if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(ft);
            if (ft.IsAbstract || ft.IsInterface || ft.ContainsGenericParameters) return null;
            if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
            {
                if (s_fillPath.Contains(ft)) return null;
                if (ft == typeof(GameObject) && name.EndsWith("Prefab"))
                {
                    string core = name.Substring(0, name.Length - 6);
                    core = core.StartsWith("m_") ? core.Substring(2) : core;
                    core = core.StartsWith("object") ? core.Substring(6) : core;
                    string described = Resources.DescribedComponent("Prefabs/" + name);
                    return MakePrefab(name, described != null ? FindBehaviour(described) : FindBehaviour("UI" + core) ?? FindBehaviour(core));
                }
                GameObject child = new GameObject(name);
                child.transform.SetParent(owner, false);
                if (ft == typeof(GameObject)) return child;
                return child.AddComponent(ft);
            }
            if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(ft) && !typeof(Object).IsAssignableFrom(ft)
                && ft.Assembly != typeof(object).Assembly && ft.GetConstructor(Type.EmptyTypes) != null && !s_fillPath.Contains(ft))
            {
                object o = Activator.CreateInstance(ft);
                FillFields(o, owner);
                return o;
            }
            return null;
        }
    }
}
