// Stand-in for the Unity engine: renderers, Camera (orthographic and perspective maths), Canvas, lightmaps, GL, Gizmos, GUI.
// Nothing is drawn: these keep what they are given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isVisible { get { return m_Enabled && gameObject.activeInHierarchy; } }
        [SerializeField] Material[] m_Materials = new Material[0];
        public Material[] sharedMaterials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }
        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { m_Materials = new[] { value }; } }
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0) m_Materials = new[] { new Material() };
                if (!m_Instanced) { m_Materials[0] = m_Materials[0] == null ? new Material() : new Material(m_Materials[0]); m_Instanced = true; }
                return m_Materials[0];
            }
            set { m_Materials = new[] { value }; m_Instanced = true; }
        }
        bool m_Instanced;
        public Material[] materials { get { return m_Materials; } set { m_Materials = value; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public void GetPropertyBlock(MaterialPropertyBlock b) { }
        public void SetPropertyBlock(MaterialPropertyBlock b) { }
    }
    public class MaterialPropertyBlock
    {
        readonly Material m_M = new Material();
        public void SetColor(string n, Color c) { m_M.SetColor(n, c); }
        public void SetFloat(string n, float f) { m_M.SetFloat(n, f); }
        public void SetTexture(string n, Texture t) { m_M.SetTexture(n, t); }
        public void Clear() { }
    }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get { if (sharedMesh == null) sharedMesh = new Mesh(); return sharedMesh; } set { sharedMesh = value; } }
    }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public Bounds localBounds { get; set; }
        public void BakeMesh(Mesh mesh) { if (sharedMesh != null) { mesh.vertices = sharedMesh.vertices; mesh.triangles = sharedMesh.triangles; } }
    }
    public enum SpriteDrawMode { Simple, Sliced, Tiled }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; }
        public SpriteDrawMode drawMode { get; set; }
        public override Bounds bounds { get { Bounds b = sprite != null ? sprite.bounds : new Bounds(); return new Bounds(transform.position + b.center, Vector3.Scale(b.size, transform.lossyScale)); } }
    }
    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_P = new Vector3[0];
        public int positionCount { get { return m_P.Length; } set { Array.Resize(ref m_P, value); } }
        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public Color startColor { get; set; }
        public Color endColor { get; set; }
        public void SetPosition(int i, Vector3 p) { m_P[i] = p; }
        public Vector3 GetPosition(int i) { return m_P[i]; }
        public void SetPositions(Vector3[] p) { m_P = (Vector3[])p.Clone(); }
        public void SetVertexCount(int n) { positionCount = n; }
        public void SetWidth(float a, float b) { startWidth = a; endWidth = b; }
    }
    public sealed class TrailRenderer : Renderer { public float time { get; set; } public void Clear() { } }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped { get { return !isPlaying; } }
        public bool isPaused { get; private set; }
        public bool loop { get; set; }
        public float duration { get; set; } = 1;
        public int particleCount { get { return 0; } }
        public void Play() { isPlaying = true; isPaused = false; }
        public void Play(bool withChildren) { Play(); }
        public void Stop() { isPlaying = false; }
        public void Stop(bool withChildren) { Stop(); }
        public void Pause() { isPaused = true; }
        public void Pause(bool withChildren) { Pause(); }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
        public MainModule main { get { return new MainModule(this); } }
        public struct MainModule
        {
            readonly ParticleSystem m_S;
            internal MainModule(ParticleSystem s) { m_S = s; }
            public bool loop { get { return m_S.loop; } set { m_S.loop = value; } }
            public float duration { get { return m_S.duration; } }
        }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_All = new List<Camera>();
        public Camera() { s_All.Add(this); }
        public static Camera main
        {
            get
            {
                s_All.RemoveAll(c => c.m_Destroyed);
                foreach (Camera c in s_All) if (c.isActiveAndEnabled && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { s_All.RemoveAll(c => c.m_Destroyed); return s_All.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5;
        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture { get; set; }
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        public float aspect { get { Rect p = pixelRect; return p.height == 0 ? 1 : p.width / p.height; } set { } }
        public void Render() { }
        public void ResetAspect() { }

        // Camera space: x right, y up, z forward (view direction).
        Vector3 ToCamera(Vector3 world) { return Quaternion.Inverse(transform.rotation) * (world - transform.position); }
        Vector3 FromCamera(Vector3 local) { return transform.position + transform.rotation * local; }
        float HalfHeight(float z) { return orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 c = ToCamera(world);
            float hh = HalfHeight(c.z), hw = hh * aspect;
            Rect p = pixelRect;
            if (hh == 0) return new Vector3(p.center.x, p.center.y, c.z);
            return new Vector3(p.x + (c.x / hw * 0.5f + 0.5f) * p.width, p.y + (c.y / hh * 0.5f + 0.5f) * p.height, c.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Rect p = pixelRect;
            float hh = HalfHeight(screen.z), hw = hh * aspect;
            float nx = ((screen.x - p.x) / p.width - 0.5f) * 2, ny = ((screen.y - p.y) / p.height - 0.5f) * 2;
            return FromCamera(new Vector3(nx * hw, ny * hh, screen.z));
        }
        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            Vector3 s = WorldToScreenPoint(world); Rect p = pixelRect;
            return new Vector3((s.x - p.x) / p.width, (s.y - p.y) / p.height, s.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) { Rect p = pixelRect; return ScreenToWorldPoint(new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z)); }
        public Vector3 ScreenToViewportPoint(Vector3 s) { Rect p = pixelRect; return new Vector3((s.x - p.x) / p.width, (s.y - p.y) / p.height, s.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { Rect p = pixelRect; return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z); }
        public Ray ScreenPointToRay(Vector3 screen)
        {
            if (orthographic)
            {
                Vector3 o = ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane));
                return new Ray(o, transform.forward);
            }
            Vector3 far = ScreenToWorldPoint(new Vector3(screen.x, screen.y, 1));
            return new Ray(transform.position, far - transform.position);
        }
        public Ray ViewportPointToRay(Vector3 v) { return ScreenPointToRay(ViewportToScreenPoint(v)); }
    }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public sealed class Canvas : Behaviour
    {
        [SerializeField] RenderMode m_RenderMode;
        [SerializeField] Camera m_Camera;
        [SerializeField] float m_PlaneDistance = 100;
        [SerializeField] int m_SortingOrder;
        [SerializeField] bool m_OverrideSorting;
        [SerializeField] float m_ScaleFactor = 1;
        public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; } }
        public Camera worldCamera { get { return m_Camera; } set { m_Camera = value; } }
        public float planeDistance { get { return m_PlaneDistance; } set { m_PlaneDistance = value; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
        public string sortingLayerName { get; set; }
        public bool overrideSorting { get { return m_OverrideSorting; } set { m_OverrideSorting = value; } }
        public bool pixelPerfect { get; set; }
        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value; } }
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas { get { Canvas c = this; for (Transform t = transform.parent; t != null; t = t.parent) { Canvas p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        public static void ForceUpdateCanvases() { }
    }
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] float m_Alpha = 1;
        [SerializeField] bool m_Interactable = true;
        [SerializeField] bool m_BlocksRaycasts = true;
        [SerializeField] bool m_IgnoreParentGroups;
        public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public bool blocksRaycasts { get { return m_BlocksRaycasts; } set { m_BlocksRaycasts = value; } }
        public bool ignoreParentGroups { get { return m_IgnoreParentGroups; } set { m_IgnoreParentGroups = value; } }
    }
    public sealed class CanvasRenderer : Component
    {
        public Color GetColor() { return m_Color; }
        public void SetColor(Color c) { m_Color = c; }
        Color m_Color = Color.white;
        public float GetAlpha() { return m_Color.a; }
        public void SetAlpha(float a) { m_Color.a = a; }
        public bool cull { get; set; }
        public void Clear() { }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
        public Texture2D lightmapDir { get; set; }
        public Texture2D lightmapFar { get { return lightmapColor; } set { lightmapColor = value; } }
        public Texture2D lightmapNear { get { return lightmapDir; } set { lightmapDir = value; } }
        public Texture2D shadowMask { get; set; }
    }
    public enum LightmapsMode { NonDirectional, CombinedDirectional }
    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightmapsMode lightmapsMode { get; set; }
    }
    public enum LightType { Spot, Directional, Point, Area }
    public sealed class Light : Behaviour { public Color color { get; set; } public float intensity { get; set; } = 1; public LightType type { get; set; } }

    /// <summary>Static batching: nothing is drawn, so combining only marks the objects static.</summary>
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject root) { if (root != null) root.isStatic = true; }
        public static void Combine(GameObject[] gos, GameObject root) { foreach (GameObject go in gos) if (go != null) go.isStatic = true; }
    }
    public static class GL
    {
        public const int LINES = 1, TRIANGLES = 4, QUADS = 7, LINE_STRIP = 2;
        public static readonly List<Vector3> Vertices = new List<Vector3>();
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void LoadPixelMatrix() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void Vertex(Vector3 v) { Vertices.Add(v); }
        public static void Vertex3(float x, float y, float z) { Vertices.Add(new Vector3(x, y, z)); }
        public static void Clear(bool depth, bool color, Color bg) { }
        public static void MultMatrix(Matrix4x4 m) { }
    }
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static Matrix4x4 matrix { get; set; }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawWireSphere(Vector3 c, float r) { }
        public static void DrawSphere(Vector3 c, float r) { }
        public static void DrawWireCube(Vector3 c, Vector3 s) { }
        public static void DrawCube(Vector3 c, Vector3 s) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawIcon(Vector3 c, string n) { }
    }
    public static class Handheld
    {
        public static int VibrateCount { get; private set; }
        public static void Vibrate() { VibrateCount++; }
        public static void PlayFullScreenMovie(string path) { }
    }
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        public static int NameToLayer(string n) { switch (n) { case "Default": return 0; case "TransparentFX": return 1; case "Ignore Raycast": return 2; case "Water": return 4; case "UI": return 5; } return -1; }
        public static string LayerToName(int l) { switch (l) { case 0: return "Default"; case 1: return "TransparentFX"; case 2: return "Ignore Raycast"; case 4: return "Water"; case 5: return "UI"; } return ""; }
        public static int GetMask(params string[] names) { int m = 0; foreach (string n in names) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }
}
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
