// Stand-in for Unity's rendering, audio and animation components as the scripts use them:
// Renderer / MeshRenderer, Material, Texture / Texture2D, Sprite, Mesh / MeshFilter, Bounds,
// AudioSource, Animation, Animator, and UnityEngine.Rendering. Nothing is drawn, heard or
// animated: they keep their state (enabled, colour, texture, mesh, playing, muted) and do
// nothing else. Missing art is a blank placeholder (a Texture2D of a given size; a mesh of
// unit size, as Unity's primitives, so an object's size comes from its scale).

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        Material m_Shared, m_Instance;

        public Material sharedMaterial { get => m_Shared; set { m_Shared = value; m_Instance = null; } }

        /// <summary>As in Unity: the first read makes this renderer its own copy of the shared
        /// material, so changing it changes only this renderer.</summary>
        public Material material
        {
            get
            {
                if (m_Instance == null)
                    m_Shared = m_Instance = m_Shared == null ? new Material() : new Material(m_Shared);
                return m_Instance;
            }
            set => m_Shared = m_Instance = value;
        }
    }

    public class MeshRenderer : Renderer { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Material() { }
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
            mainTextureScale = source.mainTextureScale;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect };
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents => size * 0.5f;
    }

    public class Mesh : Object
    {
        public Bounds bounds;
    }

    public class MeshFilter : Component
    {
        /// <summary>Placeholder until the scene gives one: centred, of unit size.</summary>
        public Mesh sharedMesh = new Mesh { bounds = new Bounds(Vector3.zero, Vector3.one) };
        public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        /// <summary>True from Play until Stop (there is no sound that runs out here).</summary>
        public bool isPlaying { get; private set; }
        public void Play() { if (isActiveAndEnabled) isPlaying = true; }
        public void Stop() => isPlaying = false;
    }

    public class Animation : Behaviour
    {
        /// <summary>Stand-in only: the clip last started by Play and not stopped, or null.</summary>
        public string playingClip { get; private set; }
        public bool isPlaying => playingClip != null;
        public bool Play(string animation) { playingClip = animation; return true; }
        public void Stop(string name) { if (playingClip == name) playingClip = null; }
    }

    public class Animator : Behaviour { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
