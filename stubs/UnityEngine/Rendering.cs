// Stand-in for the Unity engine: renderers, Camera (orthographic and perspective maths), Canvas, lightmaps, GL, Gizmos, GUI.
// Nothing is drawn: these keep what they are given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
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
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
    }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class ParticleSystem : Component
    {
    }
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
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5;
        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public float depth { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
        public float aspect { get { Rect p = pixelRect; return p.height == 0 ? 1 : p.width / p.height; } set { } }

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
    }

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
        public bool overrideSorting { get { return m_OverrideSorting; } set { m_OverrideSorting = value; } }
        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value; } }
        public Canvas rootCanvas { get { Canvas c = this; for (Transform t = transform.parent; t != null; t = t.parent) { Canvas p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
    }
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] bool m_Interactable = true;
        [SerializeField] bool m_BlocksRaycasts = true;
        [SerializeField] bool m_IgnoreParentGroups;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public bool blocksRaycasts { get { return m_BlocksRaycasts; } set { m_BlocksRaycasts = value; } }
        public bool ignoreParentGroups { get { return m_IgnoreParentGroups; } set { m_IgnoreParentGroups = value; } }
    }
    public sealed class CanvasRenderer : Component
    {
        public Color GetColor() { return m_Color; }
        public void SetColor(Color c) { m_Color = c; }
        Color m_Color = Color.white;
        public bool cull { get; set; }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
    }
    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    /// <summary>Static batching: nothing is drawn, so combining only marks the objects static.</summary>
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject[] gos, GameObject root) { foreach (GameObject go in gos) if (go != null) go.isStatic = true; }
    }
    public static class GL
    {
        public const int LINES = 1;
        public static readonly List<Vector3> Vertices = new List<Vector3>();
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void Vertex(Vector3 v) { Vertices.Add(v); }
    }
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawWireSphere(Vector3 c, float r) { }
    }
    public static class Handheld
    {
        public static int VibrateCount { get; private set; }
        public static void Vibrate() { VibrateCount++; }
    }
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
    }
}
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
