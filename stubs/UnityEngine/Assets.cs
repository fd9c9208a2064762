// Stand-in for UnityEngine asset types and Resources (Unity engine): TextAsset reads the game's data files; prefabs are GameObjects carrying the component of their name, or as their .prefab description says (PrefabDescription.cs); sprites, clips and materials are empty placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture : Object { public int width { get; protected set; } public int height { get; protected set; } }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// format and mipChain are ignored in this stub, while Unity creates the texture with that
        /// pixel format and an optional mip chain.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        /// <summary>
        /// ReadPixels and Apply do nothing in this stub. Unity copies pixels from the active render
        /// target and uploads pending changes to the GPU.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }
    public class Material : Object
    {
        public Material() { }
        /// <summary>
        /// Copies only the name in this stub, unlike Unity, which copies the source material's
        /// shader and properties.
        /// </summary>
        public Material(Material source) { name = source?.name; }
    }
    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        public string text
        {
            get
            {
                int bom = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, bom, m_bytes.Length - bom);
            }
        }
        public byte[] bytes { get { return m_bytes; } }
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        static string s_root;
        static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, PrefabDescription> s_descriptions = new Dictionary<string, PrefabDescription>();
        static readonly string[] s_extensions = { ".txt", ".plist", ".xml", ".json", ".bytes", "" };

        public static string RootPath
        {
            get { return s_root ?? (s_root = findRoot()); }
            set { s_root = value; }
        }

        static string findRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string candidate = Path.Combine(d.FullName, "002_WelriMex", "Resources");
                    if (Directory.Exists(candidate)) return candidate;
                }
            }
            return null;
        }

        internal static void ClearCache()
        {
            s_prefabs.Clear();
            s_descriptions.Clear();
        }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, null); }
        public static Object Load(string path, Type type)
        {
            string file = findFile(path);
            if (type == typeof(TextAsset) || (type == null && file != null))
            {
                if (file == null) return null;
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            }
            string last = path.Substring(path.LastIndexOf('/') + 1);
            if (type == null || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) 
            {
                GameObject prefab = loadPrefab(path, last);
                return type == null || type == typeof(GameObject) ? prefab : prefab.GetComponent(type);
            }
            // For other types a placeholder named after the path's last part is returned even when
            // no file exists there, whereas Unity's Resources.Load returns null for a missing
            // asset.
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
            Object placeholder = (Object)Activator.CreateInstance(type);
            placeholder.name = last;
            return placeholder;
        }

        /// <summary>
        /// Unloads nothing and returns a fresh AsyncOperation, unlike Unity, which unloads assets
        /// that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        static string findFile(string path)
        {
            if (RootPath == null) return null;
            foreach (string ext in s_extensions)
            {
                string f = Path.Combine(RootPath, path + ext);
                if (File.Exists(f)) return f;
            }
            return null;
        }

        // The description of the prefab at path ("<path>.prefab"), null when it has none.
        internal static PrefabDescription Describe(string path)
        {
            if (s_descriptions.TryGetValue(path, out PrefabDescription found)) return found;
            string file = RootPath == null ? null : Path.Combine(RootPath, path + ".prefab");
            return s_descriptions[path] = file != null && File.Exists(file) ? new PrefabDescription(path + ".prefab", File.ReadAllText(file)) : null;
        }

        static GameObject loadPrefab(string path, string last)
        {
            if (s_prefabs.TryGetValue(path, out GameObject prefab) && prefab != null) return prefab;
            PrefabDescription description = Describe(path);
            prefab = Engine.MakePrefab(last, Engine.FindComponent(description?.m_component ?? last), description);
            description?.CheckAllUsed();
            s_prefabs[path] = prefab;
            return prefab;
        }
    }
}
