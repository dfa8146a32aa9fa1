// Stand-in for the Unity engine: assets (TextAsset, Texture2D with real pixels and PNG, Sprite, Material, Shader, Font, AudioClip, Mesh).
// Art that has no file is a blank placeholder object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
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
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
        public float mipMapBias { get; set; }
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
            m_Pixels = new Color32[Math.Max(0, width * height)];
        }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) : this(width, height, format, mipChain) { }
        public override int width { get { return m_W; } set { } }
        public override int height { get { return m_H; } set { } }
        public bool isReadable { get { return true; } }
        public int mipmapCount { get { return 1; } }
        public static Texture2D whiteTexture { get { Texture2D t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.white)); return t; } }
        public static Texture2D blackTexture { get { Texture2D t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.black)); return t; } }
        static Color[] Fill(int n, Color c) { Color[] a = new Color[n]; for (int i = 0; i < n; i++) a[i] = c; return a; }

        internal override Object CloneAsset()
        {
            Texture2D t = (Texture2D)base.CloneAsset();
            t.m_Pixels = (Color32[])m_Pixels.Clone();
            return t;
        }

        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, m_W - 1); y = Mathf.Clamp(y, 0, m_H - 1);
            return m_Pixels[y * m_W + x];
        }
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * m_W), (int)(v * m_H)); }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_W && y < m_H) m_Pixels[y * m_W + x] = c; }
        public Color[] GetPixels() { return Array.ConvertAll(m_Pixels, p => (Color)p); }
        public Color[] GetPixels(int mip) { return GetPixels(); }
        public Color[] GetPixels(int x, int y, int w, int h)
        {
            Color[] r = new Color[w * h];
            for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j);
            return r;
        }
        public Color32[] GetPixels32() { return (Color32[])m_Pixels.Clone(); }
        public void SetPixels(Color[] colors) { for (int i = 0; i < m_Pixels.Length && i < colors.Length; i++) m_Pixels[i] = colors[i]; }
        public void SetPixels(Color[] colors, int mip) { SetPixels(colors); }
        public void SetPixels(int x, int y, int w, int h, Color[] colors)
        {
            for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, colors[j * w + i]);
        }
        public void SetPixels32(Color32[] colors) { Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length)); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public void Compress(bool highQuality) { }
        public bool Resize(int w, int h) { m_W = w; m_H = h; m_Pixels = new Color32[w * h]; return true; }
        /// <summary>Reads from the screen, which the stand-in does not draw: a blank (clear) area.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int j = 0; j < (int)source.height; j++) for (int i = 0; i < (int)source.width; i++) SetPixel(destX + i, destY + j, Color.clear);
        }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }
        public byte[] GetRawTextureData() { byte[] b = new byte[m_Pixels.Length * 4]; for (int i = 0; i < m_Pixels.Length; i++) { b[i * 4] = m_Pixels[i].r; b[i * 4 + 1] = m_Pixels[i].g; b[i * 4 + 2] = m_Pixels[i].b; b[i * 4 + 3] = m_Pixels[i].a; } return b; }
        public void LoadRawTextureData(byte[] b) { for (int i = 0; i < m_Pixels.Length && i * 4 + 3 < b.Length; i++) m_Pixels[i] = new Color32(b[i * 4], b[i * 4 + 1], b[i * 4 + 2], b[i * 4 + 3]); }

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
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        public byte[] EncodeToJPG(int quality) { return EncodeToPNG(); }

        /// <summary>Loads a PNG (rows top-down in the file, bottom-up here, as in Unity).</summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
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
        public bool LoadImage(byte[] data, bool markNonReadable) { return LoadImage(data); }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int w, int h, int depth) { width = w; height = h; }
        public static RenderTexture active { get; set; }
        public bool Create() { return true; }
        public void Release() { }
        public static RenderTexture GetTemporary(int w, int h, int d = 0) { return new RenderTexture(w, h, d); }
        public static void ReleaseTemporary(RenderTexture t) { }
    }

    public enum SpriteMeshType { FullRect, Tight }
    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
        public Vector4 border { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            Sprite s = Create(texture, rect, pivot, pixelsPerUnit); s.border = border; return s;
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; foreach (KeyValuePair<string, object> kv in source.m_Props) m_Props[kv.Key] = kv.Value; name = source.name; }
        public Material() { }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        internal override Object CloneAsset() { return new Material(this); }
        T Get<T>(string n, T d) { object v; return m_Props.TryGetValue(n, out v) && v is T ? (T)v : d; }
        public bool HasProperty(string n) { return m_Props.ContainsKey(n); }
        public void SetColor(string n, Color c) { m_Props[n] = c; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetFloat(string n, float f) { m_Props[n] = f; }
        public float GetFloat(string n) { return Get(n, 0f); }
        public void SetInt(string n, int f) { m_Props[n] = (float)f; }
        public int GetInt(string n) { return (int)Get(n, 0f); }
        public void SetVector(string n, Vector4 v) { m_Props[n] = v; }
        public Vector4 GetVector(string n) { return Get(n, Vector4.zero); }
        public void SetTexture(string n, Texture t) { m_Props[n] = t; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
        public void SetTextureOffset(string n, Vector2 v) { m_Props[n + "_ST_Offset"] = (Vector4)v; }
        public void SetTextureScale(string n, Vector2 v) { m_Props[n + "_ST_Scale"] = (Vector4)v; }
        public void EnableKeyword(string k) { m_Props["kw:" + k] = 1f; }
        public void DisableKeyword(string k) { m_Props.Remove("kw:" + k); }
        public bool IsKeywordEnabled(string k) { return m_Props.ContainsKey("kw:" + k); }
        public void SetPass(int pass) { }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public int fontSize { get { return 14; } }
        public static Font CreateDynamicFontFromOSFont(string name, int size) { return new Font(name); }
        public static string[] GetOSInstalledFontNames() { return new string[0]; }
        public void RequestCharactersInTexture(string s, int size = 0, FontStyle style = FontStyle.Normal) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size = 0, FontStyle style = FontStyle.Normal)
        {
            info = new CharacterInfo { index = ch, advance = size > 0 ? size : fontSize, glyphWidth = size > 0 ? size : fontSize, glyphHeight = size > 0 ? size : fontSize };
            return true;
        }
        public bool HasCharacter(char c) { return true; }
        public static event Action<Font> textureRebuilt { add { } remove { } }
    }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public struct CharacterInfo { public int index, advance, glyphWidth, glyphHeight, size, minX, maxX, minY, maxY; public FontStyle style; }

    public sealed class AudioClip : Object
    {
        public float length { get; set; } = 1;
        public int samples { get { return (int)(length * frequency); } }
        public int frequency { get { return 44100; } }
        public int channels { get { return 1; } }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) { return new AudioClip { name = name, length = (float)lengthSamples / frequency }; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public int[] triangles { get; set; } = new int[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public int subMeshCount { get; set; } = 1;
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; normals = new Vector3[0]; colors = new Color[0]; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true); }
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
    public struct CombineInstance { public Mesh mesh; public int subMeshIndex; public Matrix4x4 transform; }
    public struct BoneWeight { public int boneIndex0, boneIndex1, boneIndex2, boneIndex3; public float weight0, weight1, weight2, weight3; }

    public class RuntimeAnimatorController : Object
    {
        internal AnimatorControllerData m_Data;
        public AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
    }
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }
    public sealed class AnimationClip : Object
    {
        public float length { get; set; }
        public bool legacy { get; set; }
        public float frameRate { get; set; } = 30;
        public WrapMode wrapMode { get; set; }
    }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
    public sealed class PhysicMaterial : Object { public float bounciness { get; set; } public float dynamicFriction { get; set; } public float staticFriction { get; set; } }
    public sealed class PhysicsMaterial2D : Object { public float bounciness { get; set; } public float friction { get; set; } }
}
