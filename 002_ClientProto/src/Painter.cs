/*
 * Assembles the painting view from named child objects and exposes operations on them. Awake finds
 * the BG, FG, Num, HighLight, Magnifier and Camera children, then attaches a PainterCamera aimed
 * at BG and a GridTouch on FG that raycasts through that camera. Each texture setter fixes its
 * layer's scale. SetFG also sizes the touch grid so a grid cell maps to one foreground texel,
 * which PaintFG and HighLight address directly. Zooming crossfades BG and Num using the camera's
 * zoom fraction.
 */
using UnityEngine;
using System.Collections.Generic;

public class Painter : MonoBehaviour
{
    public GridTouch gridTouch { get; private set; }

    private MeshRenderer m_BGMeshRenderer;
    private MeshRenderer m_FGMeshRenderer;
    private MeshRenderer m_NumMeshRenderer;
    private MeshRenderer m_HighLightMeshRenderer;
    private PainterCamera m_PainterCamera;
    private Transform m_TransMagnifier;
    private Texture2D m_FGTex;
    private Texture2D m_HighLightTex;
    private List<Vector2> m_LastHighLightPosList;

    private Color m_ColorAlpha = new Color(1, 1, 1, 0);
    private Color m_ColorHighLight = new Color(0, 0, 0, 0.5f);

    void Awake() {
        m_TransMagnifier = transform.Find("Magnifier");
        m_TransMagnifier.gameObject.SetActive(false);
        m_BGMeshRenderer = transform.Find("BG").GetComponent<MeshRenderer>();
        m_FGMeshRenderer = transform.Find("FG").GetComponent<MeshRenderer>();
        m_NumMeshRenderer = transform.Find("Num").GetComponent<MeshRenderer>();
        m_HighLightMeshRenderer = transform.Find("HighLight").GetComponent<MeshRenderer>();
        m_PainterCamera = transform.Find("Camera").gameObject.AddComponent<PainterCamera>();
        m_PainterCamera.transLookAt = m_BGMeshRenderer.transform;
        // GridTouch reads FG's scale in its own Start, so SetFG needs to run before that first
        // frame for the cell mapping to match the texture.
        gridTouch = m_FGMeshRenderer.gameObject.AddComponent<GridTouch>();
        gridTouch.cam = m_PainterCamera.cam;
    }

    #region Control
    public void ChangeCameraSize(float value)
    {
        // The new size is clamped only in PainterCamera.LateUpdate, so percent here comes from the
        // unclamped size and can fall outside 0..1 for this call.
        m_PainterCamera.viewSize += value;
        var percent = m_PainterCamera.viewMaxPercent;
        // Fully zoomed in shows the numbers with BG hidden, and fully zoomed out shows BG with the
        // numbers hidden; at 0.3, BG has alpha 0.3 and the numbers 0.7.
        m_BGMeshRenderer.material.SetFloat("_Alpha", percent);
        m_NumMeshRenderer.material.SetFloat("_Alpha", 1 - percent);
    }

    public void MoveCamera(float deltaX, float deltaY)
    {
        // Pan speed grows with zoom: the multiplier is 1 at minimum size, 9 at maximum and 5 at
        // the midpoint.
        var mul = 1 + m_PainterCamera.viewMaxPercent * 8;
        m_PainterCamera.transform.localPosition += new Vector3(deltaX * mul, deltaY * mul, 0);
    }
    #endregion

    #region Pic
    public void SetBG(Texture2D tex)
    {
        m_BGMeshRenderer.material.SetTexture("_MainTex", tex);
        // 100 texels per world unit, so a 512 by 256 texture becomes 5.12 by 2.56.
        m_BGMeshRenderer.transform.localScale = new Vector3(tex.width * 0.01f, tex.height * 0.01f, 1);
        m_BGMeshRenderer.material.SetFloat("_Alpha", 1);
    }

    public void SetFG(Texture2D tex)
    {
        m_FGTex = tex;
        m_FGMeshRenderer.material.SetTexture("_MainTex", tex);
        // One texel per cell, with each cell pixelSquare hundredths of a unit wide.
        m_FGMeshRenderer.transform.localScale = new Vector3(m_FGTex.width * 0.01f * PixelPicConstant.pixelSquare, m_FGTex.height * 0.01f * PixelPicConstant.pixelSquare, 1);

        gridTouch.gridWidth = m_FGTex.width;
        gridTouch.gridHeight = m_FGTex.height;
    }

    public void SetNum(Texture2D tex)
    {
        m_NumMeshRenderer.material.SetTexture("_MainTex", tex);
        // Dividing by NumPixelSize lets a texture NumPixelSize times larger than FG cover the same
        // area; for example, 40 cells with a 1000 texel wide numbers texture.
        m_NumMeshRenderer.transform.localScale = new Vector3(tex.width * 0.01f * PixelPicConstant.pixelSquare / PixelUtil.NumPixelSize, tex.height * 0.01f * PixelPicConstant.pixelSquare / PixelUtil.NumPixelSize, 1);
        m_NumMeshRenderer.material.SetFloat("_Alpha", 0);
    }

    public void BuildHighLight()
    {
        // Needs SetFG to have run first, since the overlay copies FG's texel size and scale.
        m_HighLightTex = new Texture2D(m_FGTex.width, m_FGTex.height, TextureFormat.RGBA32, false);
        m_HighLightTex.filterMode = FilterMode.Point;
        for (int x = 0; x < m_FGTex.width; x++) {
            for (int y = 0; y < m_FGTex.height; y++) {
                m_HighLightTex.SetPixel(x, y, m_ColorAlpha);
            }
        }
        m_HighLightTex.Apply(false);

        m_HighLightMeshRenderer.material.SetTexture("_MainTex", m_HighLightTex);
        m_HighLightMeshRenderer.transform.localScale = m_FGMeshRenderer.transform.localScale;
    }
    public void HighLight(List<Vector2> posList)
    {
        // Only the previously highlighted texels are reset, rather than clearing the whole
        // texture.
        if (m_LastHighLightPosList != null) {
            for (int i = 0, count = m_LastHighLightPosList.Count; i < count; ++i)
            {
                m_HighLightTex.SetPixel((int)m_LastHighLightPosList[i].x, (int)m_LastHighLightPosList[i].y, m_ColorAlpha);
            }
        }
        // Keeps the caller's list itself, so later changes to that list change which texels the
        // next call clears.
        m_LastHighLightPosList = posList;

        for (int i = 0, count = posList.Count; i < count; ++i)
        {
            m_HighLightTex.SetPixel((int)posList[i].x, (int)posList[i].y, m_ColorHighLight);
        }
        m_HighLightTex.Apply(false);
    }

    public void PaintFG(int gridX, int gridY, Color color, bool apply = true)
    {
        m_FGTex.SetPixel(gridX, gridY, color);
        // Passing false lets a caller set many texels and upload them once with a final call.
        if (apply)
            m_FGTex.Apply();
    }
    #endregion

    #region Magnifier
    public void SetMagnifier(bool enable, float x, float y)
    {
        // SetActive runs only when the state changes; the position updates on every call, even
        // while disabled.
        if (m_TransMagnifier.gameObject.activeSelf != enable)
        {
            m_TransMagnifier.gameObject.SetActive(enable);
        }
        m_TransMagnifier.localPosition = new Vector3(x, y, 0);
    }
    #endregion
}
