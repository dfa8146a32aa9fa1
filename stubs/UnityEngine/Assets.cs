// Stand-in for the Unity engine: assets (TextAsset, Texture2D with real pixels and PNG, Sprite, Material, Shader, Font, AudioClip, Mesh).
// Art that has no file is a blank placeholder object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Keeps asset data in memory. Texture2D holds its pixels in a Color32 array with rows
    /// bottom-up and reads or writes PNG through BigGustave; most other assets carry only a name
    /// and a few settable fields.
    /// </summary>
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text
        {
            get
            {
                int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
            }
        }
        public override string ToString() { return text; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14 }
    public enum FilterMode { Point, Bilinear, Trilinear }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        Color32[] m_Pixels;
        int m_W, m_H;
        public TextureFormat format { get; private set; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            m_W = width; m_H = height; this.format = format;
            // The format and mipChain are only recorded; pixels are always stored as Color32.
            m_Pixels = new Color32[Math.Max(0, width * height)];
        }
        public override int width { get { return m_W; } set { } }
        public override int height { get { return m_H; } set { } }

        internal override Object CloneAsset()
        {
            Texture2D t = (Texture2D)base.CloneAsset();
            t.m_Pixels = (Color32[])m_Pixels.Clone();
            return t;
        }

        public Color GetPixel(int x, int y)
        {
            // Out-of-range coordinates are always clamped, while Unity clamps or repeats them by
            // the texture's wrap mode.
            x = Mathf.Clamp(x, 0, m_W - 1); y = Mathf.Clamp(y, 0, m_H - 1);
            return m_Pixels[y * m_W + x];
        }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_W && y < m_H) m_Pixels[y * m_W + x] = c; }
        /// <summary>
        /// These do nothing: there is no GPU copy to upload, and Compress leaves the format as it
        /// is, while Unity compresses to a DXT format.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Compress(bool highQuality) { }
        /// <summary>Reads from the screen, which the stand-in does not draw: a blank (clear) area.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int j = 0; j < (int)source.height; j++) for (int i = 0; i < (int)source.width; i++) SetPixel(destX + i, destY + j, Color.clear);
        }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }

        public byte[] EncodeToPNG()
        {
            BigGustave.PngBuilder b = BigGustave.PngBuilder.Create(Math.Max(1, m_W), Math.Max(1, m_H), true);
            for (int y = 0; y < m_H; y++)
                for (int x = 0; x < m_W; x++)
                {
                    Color32 c = m_Pixels[y * m_W + x];
                    b.SetPixel(new BigGustave.Pixel(c.r, c.g, c.b, c.a, false), x, m_H - 1 - y);
                }
            return b.Save();
        }

        /// <summary>Loads a PNG (rows top-down in the file, bottom-up here, as in Unity).</summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                // Only PNG is decoded, so JPG data gives false, while Unity's LoadImage also reads
                // JPG.
                BigGustave.Png png = BigGustave.Png.Open(data);
                m_W = png.Width; m_H = png.Height; m_Pixels = new Color32[m_W * m_H];
                for (int y = 0; y < m_H; y++)
                    for (int x = 0; x < m_W; x++)
                    {
                        BigGustave.Pixel p = png.GetPixel(x, m_H - 1 - y);
                        m_Pixels[y * m_W + x] = new Color32(p.R, p.G, p.B, png.HasAlphaChannel ? p.A : (byte)255);
                    }
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// markNonReadable is ignored, so the pixels stay readable.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable) { return LoadImage(data); }
    }
    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        public Vector4 border { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader, while Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; foreach (KeyValuePair<string, object> kv in source.m_Props) m_Props[kv.Key] = kv.Value; name = source.name; }
        public Material() { }
        public Shader shader { get; set; }
        internal override Object CloneAsset() { return new Material(this); }
        T Get<T>(string n, T d) { object v; return m_Props.TryGetValue(n, out v) && v is T ? (T)v : d; }
        public void SetFloat(string n, float f) { m_Props[n] = f; }
        public void SetTexture(string n, Texture t) { m_Props[n] = t; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        /// <summary>
        /// The size is ignored.
        /// </summary>
        public static Font CreateDynamicFontFromOSFont(string name, int size) { return new Font(name); }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>
        /// Settable and 1 second by default, while Unity's length is read-only and comes from the
        /// audio data.
        /// </summary>
        public float length { get; set; } = 1;
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public int subMeshCount { get; set; } = 1;
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> v = new List<Vector3>(); List<int> t = new List<int>(); List<Vector2> uvs = new List<Vector2>(); List<BoneWeight> bw = new List<BoneWeight>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null) continue;
                int off = v.Count;
                foreach (Vector3 p in ci.mesh.vertices) v.Add(useMatrices ? ci.transform.MultiplyPoint3x4(p) : p);
                foreach (int i in ci.mesh.triangles) t.Add(i + off);
                uvs.AddRange(ci.mesh.uv);
                bw.AddRange(ci.mesh.boneWeights);
            }
            vertices = v.ToArray(); triangles = t.ToArray(); uv = uvs.ToArray(); boneWeights = bw.ToArray();
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
            RecalculateBounds();
        }
    }
    public struct CombineInstance { public Mesh mesh; public Matrix4x4 transform; }
    public struct BoneWeight { }

    public class RuntimeAnimatorController : Object
    {
        internal AnimatorControllerData m_Data;
    }
    public sealed class AnimationClip : Object
    {
        public float length { get; set; }
    }
    public sealed class PhysicMaterial : Object { }
    public sealed class PhysicsMaterial2D : Object { }
}
