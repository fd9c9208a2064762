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
        static readonly List<KeyValuePair<GameObject, string>> s_placements = new List<KeyValuePair<GameObject, string>>();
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
                // Any message here that returns an IEnumerator is started as a coroutine, Awake
                // and Update included, whereas Unity runs only some messages, such as Start, as
                // coroutines.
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

        /// <summary>
        /// Destruction here finishes within this call, OnDisable and OnDestroy included, whereas
        /// Unity's Object.Destroy waits until after the current frame's update. A Transform passed
        /// in takes its whole GameObject down here, whereas Unity refuses to destroy a Transform
        /// and logs an error.
        /// </summary>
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

        internal static GameObject MakePrefab(string name, Type component, PrefabDescription description)
        {
            GameObject prefab = new GameObject(name);
            prefab.m_isAsset = true;
            prefab.m_dontDestroy = true;
            prefab.m_description = description;
            if (component != null) prefab.AddComponent(component);
            return prefab;
        }

        // The component class of that name in the game's assemblies, null when there is none.
        internal static Type FindComponent(string name)
        {
            if (s_behaviourTypes.TryGetValue(name, out Type found)) return found;
            if (s_behaviourTypes.Count == 0 && Assembly.GetEntryAssembly() != null)
                foreach (AssemblyName reference in Assembly.GetEntryAssembly().GetReferencedAssemblies()) Assembly.Load(reference);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t != null && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase) && !t.IsAbstract && !t.ContainsGenericParameters && typeof(Component).IsAssignableFrom(t)) return s_behaviourTypes[name] = t;
                }
            }
            return null;
        }

        /// <summary>
        /// Unity's Instantiate copies the whole hierarchy and every serialized field value. Here a
        /// GameObject or component clone is a single new object with the same component types,
        /// enabled flags, layer and local transform values, but no children and no field values
        /// taken from the original. Any other object comes out as a fresh instance that only shares
        /// the name.
        /// </summary>
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject src) return CloneObject(src, parent, src.name + "(Clone)", src.m_activeSelf);
            if (original is Component comp)
            {
                GameObject copy = CloneObject(comp.gameObject, parent, comp.gameObject.name + "(Clone)", comp.gameObject.m_activeSelf);
                return copy.GetComponent(comp.GetType());
            }
            Object o = (Object)Activator.CreateInstance(original.GetType(), true);
            o.name = original.name + "(Clone)";
            return o;
        }

        internal static GameObject CloneObject(GameObject src, Transform parent, string name, bool activeSelf)
        {
            GameObject go = new GameObject(name);
            go.m_activeSelf = activeSelf;
            go.layer = src.layer;
            go.m_description = src.m_description;
            go.m_descriptionPath = src.m_descriptionPath;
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

        // Fills the serialized fields of target, a component (or serializable object) on owner, as the prefab would:
        // a field the owner's description names is made as described, any other null one as a blank default.
        internal static void FillFields(object target, Transform owner, string prefix)
        {
            PrefabDescription description = owner.gameObject.m_description;
            bool deep = s_fillPath.Count >= MaxFillDepth;
            s_fillPath.Add(target.GetType());
            try
            {
                for (Type t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                {
                    bool unity = t.Assembly == typeof(Object).Assembly;
                    foreach (FieldInfo f in t.GetFields(Members))
                    {
                        if (f.IsInitOnly || f.IsLiteral) continue;
                        PrefabDescription.Statement s = description?.FindElement(prefix + f.Name);
                        if (s == null && (deep || unity || f.IsDefined(typeof(NonSerializedAttribute), false) || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                            || f.GetValue(target) != null)) continue;
                        object value = makeValue(f.FieldType, f.Name, owner, prefix + f.Name, s);
                        if (value != null) f.SetValue(target, value);
                    }
                }
            }
            finally
            {
                s_fillPath.RemoveAt(s_fillPath.Count - 1);
            }
            if (string.IsNullOrEmpty(prefix) && target is Component) makeNamed(owner.gameObject, description, "/");
            if (s_fillPath.Count == 0 && s_placements.Count > 0) place();
        }

        // Moves each object described "under" another field's object there, once the whole prefab is filled.
        static void place()
        {
            KeyValuePair<GameObject, string>[] placements = s_placements.ToArray();
            s_placements.Clear();
            foreach (KeyValuePair<GameObject, string> p in placements)
            {
                GameObject go = p.Key;
                // The nearest owner whose own path leads to the target: the prefab's root, or the copied part of it.
                Transform from = go.transform.m_parent;
                while (from != null && (from.gameObject.m_description != go.m_description || !p.Value.StartsWith(from.gameObject.m_descriptionPath))) from = from.m_parent;
                if (from == null) continue;
                object target = from.gameObject;
                foreach (string part in p.Value == "." ? new string[0] : p.Value.Substring(from.gameObject.m_descriptionPath.Length).Split('.'))
                {
                    int bracket = part.IndexOf('[');
                    string field = bracket < 0 ? part : part.Substring(0, bracket);
                    GameObject at = target as GameObject ?? (target as Component)?.gameObject;
                    target = null;
                    foreach (Component c in at == null ? new List<Component>() : at.m_components)
                    {
                        for (Type t = c.GetType(); t != null && target == null; t = t.BaseType)
                            target = t.GetField(field, Members)?.GetValue(c);
                        if (target != null) break;
                    }
                    if (target != null && bracket >= 0) target = ((System.Collections.IList)target)[int.Parse(part.Substring(bracket + 1).TrimEnd(']'))];
                }
                GameObject parent = target as GameObject ?? (target as Component)?.gameObject;
                if (parent == null) throw new InvalidOperationException(go.m_description.m_file + ": " + go.m_descriptionPath.TrimEnd('.') + ": nothing at " + p.Value + " to sit under");
                go.transform.SetParent(parent.transform, false);
            }
        }

        static object makeValue(Type ft, string name, Transform owner, string path, PrefabDescription.Statement s)
        {
            if (s != null && s.m_value != null) return parse(ft, s.m_value, owner, path);
            bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
            if (s != null && s.m_count >= 0 && (ft.IsArray || list)) return makeList(ft, name, owner, path, s);
            if (ft == typeof(string)) return "";
            if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
            if (list) return Activator.CreateInstance(ft);
            if (ft.IsAbstract || ft.IsInterface || ft.ContainsGenericParameters) return null;
            // In Unity an unassigned GameObject or component field stays null. Here a null one
            // gets a new child object carrying that type, unless the type is already being filled
            // further up and nothing describes the field. An undescribed GameObject field whose
            // name ends in "Prefab" gets a blank prefab instead.
            if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
            {
                if (s == null && s_fillPath.Contains(ft)) return null;
                if (s == null && ft == typeof(GameObject) && name.EndsWith("Prefab")) return MakePrefab(name, null, null);
                return makeChild(ft, name, owner, path, s);
            }
            if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(ft) && !typeof(Object).IsAssignableFrom(ft)
                && ft.Assembly != typeof(object).Assembly && ft.GetConstructor(Type.EmptyTypes) != null && (s != null || !s_fillPath.Contains(ft)))
            {
                object o = Activator.CreateInstance(ft);
                FillFields(o, owner, path + ".");
                return o;
            }
            return null;
        }

        // A new child object of owner for the field at path; it carries the described classes, else the field's type.
        static object makeChild(Type ft, string name, Transform owner, string path, PrefabDescription.Statement s)
        {
            GameObject child = MakeObject(name, owner, s, owner.gameObject.m_description, path + ".");
            if (s != null && s.m_under != null) s_placements.Add(new KeyValuePair<GameObject, string>(child, s.m_under));
            if (s == null || s.m_classes.Count == 0) return ft == typeof(GameObject) ? child : (object)child.AddComponent(ft);
            object value = ft == typeof(GameObject) ? child : (object)child.GetComponent(ft);
            if (value == null) throw new InvalidOperationException(owner.gameObject.m_description.m_file + ": " + path + ": no " + ft.Name + " among " + string.Join(" ", s.m_classes));
            return value;
        }

        // A new object under parent that starts hidden and carries classes as the statement says.
        internal static GameObject MakeObject(string name, Transform parent, PrefabDescription.Statement s, PrefabDescription description, string path)
        {
            GameObject go = new GameObject(s?.m_name ?? name);
            go.m_description = description;
            go.m_descriptionPath = path;
            go.m_activeSelf = s == null || !s.m_hidden;
            go.transform.SetParent(parent, false);
            if (path.Length > 1) makeNamed(go, description, path.Substring(0, path.Length - 1) + "/");
            foreach (string c in s == null ? new List<string>() : s.m_classes)
            {
                Type type = FindComponent(c);
                if (type == null) throw new InvalidOperationException((description?.m_file ?? "scene") + ": " + path + ": no component " + c);
                go.AddComponent(type);
            }
            return go;
        }

        // The objects the description lists by path under this object ("<field path>/<name>/...", or "/<name>/..."
        // under the prefab's root), made before its components wake, as Unity's children are. A list element's
        // objects are listed under the path its list's elements share; "<path>.<field>" describes such an object's fields.
        static void makeNamed(GameObject go, PrefabDescription description, string under)
        {
            if (description == null) return;
            Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
            string shared = System.Text.RegularExpressions.Regex.Replace(under, @"\[\d+\]", "");
            foreach (string p in description.m_paths.ToArray())
            {
                string at = p.StartsWith(under) ? under : p.StartsWith(shared) ? shared : null;
                if (at != null && p.IndexOf('.', at.Length) < 0) makeUnder(go, description, at, p.Substring(at.Length), made);
            }
        }

        static GameObject makeUnder(GameObject root, PrefabDescription description, string under, string path, Dictionary<string, GameObject> made)
        {
            if (made.TryGetValue(path, out GameObject go)) return go;
            int slash = path.LastIndexOf('/');
            Transform parent = slash < 0 ? root.transform : makeUnder(root, description, under, path.Substring(0, slash), made).transform;
            Transform existing = parent.Find(path.Substring(slash + 1));
            return made[path] = existing != null ? existing.gameObject
                : MakeObject(path.Substring(slash + 1), parent, description.Find(under + path), description, under + path + ".");
        }

        static object makeList(Type ft, string name, Transform owner, string path, PrefabDescription.Statement s)
        {
            Type et = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
            System.Collections.IList list = ft.IsArray ? Array.CreateInstance(et, s.m_count) : (System.Collections.IList)Activator.CreateInstance(ft);
            for (int i = 0; i < s.m_count; i++)
            {
                object e;
                if (et == typeof(GameObject) || typeof(Component).IsAssignableFrom(et)) e = makeChild(et, name + "[" + i + "]", owner, path + "[" + i + "]", s);
                else if (typeof(Object).IsAssignableFrom(et))
                {
                    e = Activator.CreateInstance(et);
                    ((Object)e).name = name + "[" + i + "]";
                }
                else e = et == typeof(string) ? "" : makeValue(et, name, owner, path, null) ?? (et.IsValueType ? Activator.CreateInstance(et) : null);
                if (ft.IsArray) list[i] = e;
                else list.Add(e);
            }
            return list;
        }

        // A described value: a string, number, bool or enum, else the asset loaded from that Resources path.
        static object parse(Type ft, string value, Transform owner, string path)
        {
            if (ft == typeof(string)) return value;
            if (ft.IsEnum) return Enum.Parse(ft, value, true);
            if (ft.IsPrimitive || ft == typeof(decimal)) return Convert.ChangeType(value, ft, System.Globalization.CultureInfo.InvariantCulture);
            Object asset = typeof(Object).IsAssignableFrom(ft) ? Resources.Load(value, ft) : null;
            if (asset == null) throw new InvalidOperationException(owner.gameObject.m_description.m_file + ": " + path + ": no " + ft.Name + " at " + value);
            return asset;
        }
    }
}
