// Stand-in for UnityEngine rendering components (Unity engine): Animator keeps its state name, Canvas/Camera/Renderer keep their settings; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string m_name;
        internal float m_start;
        public bool IsName(string name) { return m_name == name || (m_name != null && m_name.EndsWith("." + name)); }
        public float length { get { return 1f; } }
        /// <summary>
        /// The length is fixed at 1 and normalizedTime counts seconds since Play, ignoring speed. A
        /// state played 2.5 seconds ago reads 2.5, where Unity divides by the clip length.
        /// </summary>
        public float normalizedTime { get { return Time.time - m_start; } }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, AnimatorStateInfo> m_states = new Dictionary<int, AnimatorStateInfo>();

        public float speed { get; set; } = 1f;
        public void Play(string stateName) { Play(stateName, 0, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_states[layer < 0 ? 0 : layer] = new AnimatorStateInfo { m_name = stateName, m_start = Time.time - normalizedTime };
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // Before any Play on a layer, this returns empty info whose IsName is false for every
            // non-null name, where Unity reports the default state.
            m_states.TryGetValue(layerIndex, out AnimatorStateInfo info);
            return info;
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                // Only the GameObject's active flag is checked, so disabled Camera components are
                // still listed, where Unity lists only enabled cameras.
                foreach (GameObject go in EngineLoop.s_objects) if (go.activeInHierarchy) list.AddRange(go.GetComponents<Camera>());
                return list.ToArray();
            }
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer { }

    public class SpriteMask : Renderer
    {
        public void updateSprites() { }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
    }

    public class ParticleSystem : Component
    {
        public void Play(bool withChildren) { }
    }
}
