// Stand-in for Unity's assets and scene components: meshes, materials, shaders, textures,
// sprites, audio clips, renderers, rigidbodies, colliders and particle systems. They hold what
// the code sets; nothing is drawn, heard or simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Rendering
{
    public enum IndexFormat { UInt16, UInt32 }
}

namespace UnityEngine.AI
{
    public sealed class NavMeshObstacle : Behaviour { public bool carving, carveOnlyStationary; }
}

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum SpriteMeshType { FullRect, Tight }

    public sealed class Mesh : Object
    {
        private Vector3[] vertexArray = new Vector3[0];
        private readonly List<int[]> submeshes = new List<int[]> { new int[0] };
        public Rendering.IndexFormat indexFormat { get; set; }
        public Vector3[] vertices { get { return (Vector3[])vertexArray.Clone(); } set { vertexArray = (Vector3[])value.Clone(); } }
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int subMeshCount
        {
            get { return submeshes.Count; }
            set { while (submeshes.Count < value) submeshes.Add(new int[0]); if (submeshes.Count > value) submeshes.RemoveRange(value, submeshes.Count - value); }
        }
        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds = true)
        {
            if (submesh < 0 || submesh >= submeshes.Count) throw new ArgumentOutOfRangeException(nameof(submesh));
            if (triangles.Length % 3 != 0) throw new ArgumentException("Triangle index count must be a multiple of 3.");
            if (triangles.Any(i => i < 0 || i >= vertexArray.Length)) throw new ArgumentException("Mesh.SetTriangles: an index is out of bounds of the vertex count.");
            submeshes[submesh] = (int[])triangles.Clone();
        }
        /// <summary>
        /// Bounds are never recalculated in this stub, unlike Unity, which recomputes the mesh
        /// bounds from its vertices.
        /// </summary>
        public void RecalculateBounds() { }
        /// <summary>
        /// This stub sets every normal to straight up, whatever the triangles are, unlike Unity,
        /// which derives each normal from the triangles that share the vertex.
        /// </summary>
        public void RecalculateNormals() { normals = vertexArray.Select(v => Vector3.up).ToArray(); }
    }

    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> known = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            // This stub finds only the name "Standard" and gives null for every other name, unlike
            // Unity, which finds any shader included in the build.
            if (name != "Standard") return null;
            if (!known.TryGetValue(name, out Shader shader)) known[name] = shader = new Shader { name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; name = source.name; foreach (var p in source.floats) floats[p.Key] = p.Value; }
        public void SetFloat(string property, float value) { floats[property] = value; }
        /// <summary>
        /// This stub reports only "_Color" and properties already set through SetFloat, unlike
        /// Unity, which checks the properties the material's shader declares.
        /// </summary>
        public bool HasProperty(string property) { return property == "_Color" || floats.ContainsKey(property); }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        internal Color32[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        /// <summary>
        /// This stub ignores the format and mip chain arguments and only sizes the pixel array,
        /// unlike Unity, which creates the texture in that format.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { Resize(width, height); }
        internal void Resize(int w, int h) { width = w; height = h; pixels = new Color32[w * h]; }
        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length != width * height) throw new ArgumentException("Texture2D.SetPixels32: size of data does not match the texture.");
            pixels = (Color32[])colors.Clone();
        }
        /// <summary>
        /// Both Apply overloads do nothing in this stub, unlike Unity, which uploads the pixels to
        /// the GPU and, with the second overload, can rebuild mipmaps and drop the readable copy.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
    }

    public static class ImageConversion
    {
        /// <summary>Accepts PNG data: the size is taken from its IHDR header; anything else is refused.</summary>
        public static bool LoadImage(Texture2D texture, byte[] data)
        {
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            if (data == null || data.Length < 24 || !data.Take(8).SequenceEqual(signature)) return false;
            if (data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R') return false;
            int w = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19], h = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            if (w <= 0 || h <= 0) return false;
            // This stub only resizes the texture, so its pixels stay all zero, unlike Unity, which
            // decodes the image data into the texture.
            texture.Resize(w, h);
            return true;
        }
    }

    public sealed class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero);
        }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            if (!texture) throw new ArgumentNullException(nameof(texture));
            // This stub ignores the rectangle, pivot, pixels per unit, extrude, mesh type and
            // border, unlike Unity, which builds the sprite from them.
            return new Sprite { name = texture.name };
        }
    }

    public sealed class AudioClip : Object
    {
        private float[] data;
        private int channels;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            // This stub ignores the frequency and stream arguments and only sizes the sample
            // buffer, unlike Unity, which keeps them as properties of the clip.
            return new AudioClip { name = name, channels = channels, data = new float[lengthSamples * channels] };
        }
        public bool SetData(float[] values, int offsetSamples)
        {
            if (values == null || offsetSamples < 0 || offsetSamples * channels + values.Length > data.Length) return false;
            Array.Copy(values, 0, data, offsetSamples * channels, values.Length);
            return true;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool loop { get; set; }
    }

    public class Renderer : Component
    {
        private Material[] shared = new Material[0];
        private bool instanced;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get { return shared.FirstOrDefault(); } set { sharedMaterials = new[] { value }; } }
        public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = (Material[])(value ?? new Material[0]).Clone(); instanced = false; } }
        /// <summary>Per-renderer copies of the shared materials, made on first use.</summary>
        public Material[] materials
        {
            get
            {
                if (!instanced) { shared = shared.Select(m => m ? new Material(m) { name = m.name + " (Instance)" } : m).ToArray(); instanced = true; }
                return (Material[])shared.Clone();
            }
            set { shared = (Material[])value.Clone(); instanced = true; }
        }
        public Material material { get { return materials.FirstOrDefault(); } set { materials = new[] { value }; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool emitting { get; set; } = true;
        public bool autodestruct { get; set; }
        public bool allowOcclusionWhenDynamic { get; set; } = true;
        public TrailRenderer() { sharedMaterials = new[] { new Material(Shader.Find("Standard")) { name = "Trail" } }; }
    }
    public class LineRenderer : Renderer { }
    public sealed class MeshFilter : Component { public Mesh sharedMesh { get; set; } }

    public sealed class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        private bool kinematic;
        public bool isKinematic { get { return kinematic; } set { Check(); kinematic = value; } }
        public bool freezeRotation { get; set; }
        public bool detectCollisions { get; set; } = true;
        private Vector3 currentVelocity;
        public Vector3 velocity { get { Check(); return currentVelocity; } set { Check(); currentVelocity = value; } }
        public Vector3 inertiaTensor { get; set; } = Vector3.one;
        public Quaternion inertiaTensorRotation { get; set; } = Quaternion.identity;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        /// <summary>
        /// This stub adds force divided by mass to the velocity at once, unlike Unity, whose
        /// default force mode applies the force during the physics step, scaled by the fixed time
        /// step.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force / mass; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public sealed class BoxCollider : Collider { }
    public sealed class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }
    public sealed class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider ? collider.gameObject : null; } }
    }

    public sealed class ParticleSystem : Component
    {
        public float playbackSpeed { get; set; } = 1f;
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
        public override string ToString() { return "(" + time + ", " + value + ")"; }
    }
    public sealed class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}
