/*
 * Gameplay HUD that shows the remaining grid count, item counts and selection marks, a magnifier
 * that follows the touch, and a paged set of numbered color buttons. Colors are queued with
 * AddColor and turned into buttons in Update, but only after the first Update has worked out how
 * many buttons fit on one page. Brush selection is likewise recorded by SelectBrush and applied in
 * Update. Taps are forwarded through the public Action fields, which the owner must assign before
 * any tap. OnHide clears pages, queue and selection, so the next show starts empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TelriLin.UnityComponents;

public class GamePlayPanel : AppModule
{
    public Action onTapEcs;
    public Action onTapCheat;
    public Action<int> onClickBrush;
    public Action onTapItemFill;
    public Action onTapItemBomb;
    
    private RectTransform m_TransMagnifier;

    private LayoutGroupUGUI m_ColorPanelLayout;
    /// <summary>
    /// Buttons per page; zero means not yet computed, and Update checks this before building any
    /// button.
    /// </summary>
    private int m_SinglePanelMaxBtnCount;
    private Text m_TxtItemFillCount;              //填色次数
    private Text m_TxtItemBombCount;              //炸弹使用次数
    private GameObject m_ObjItemFillSelect;       //(激活状态)表示要使用填色
    private GameObject m_ObjItemBombSelect;       //(激活状态)表示要使用炸弹
    private Text m_TxtGridCount;
    private LayoutGroupUGUI m_ColorBtnLayout;
    private int m_BtnCount;
    /// <summary>
    /// Colors waiting for buttons, drained in Update in arrival order, so button numbers follow the
    /// order in which colors were added.
    /// </summary>
    private Queue<Color> m_ColorQueue;
    /// <summary>
    /// Animator of each color button, at index brush number minus one.
    /// </summary>
    private List<Animator> m_BrushAnimList;
    private Animator m_LastSelectBrushAnim;
    /// <summary>
    /// Set by SelectBrush and cleared once Update has moved the "On" state to the chosen button.
    /// </summary>
    private bool b_SelectBrush;
    private int m_SelectedBrushID;

    // 放大镜使用
    private float m_ScreenXMult;        //iPhoneX使用  图标位置修正
    private float m_ScreenYMult;

    /// <summary>
    /// Rec. 601 luma weights, used to judge how dark a button color is.
    /// </summary>
    private Vector3 m_ToGray = new Vector3(0.299f, 0.587f, 0.114f);

    public void SetTotalGridCount(int count)
    {
        m_TxtGridCount.text = "剩余格子：" + count;
    }

    public void SetMagnifier(bool enable)
    {
        m_TransMagnifier.gameObject.SetActive(enable);
    }

    public void MoveMagnifier(float mouseX, float mouseY)
    {
        // Converts screen pixels to canvas reference units with the factors from Start; e.g.
        // reference width 750 on a 1125-pixel-wide screen gives 0.667, so a touch at x = 900 puts
        // the magnifier at 600.
        m_TransMagnifier.anchoredPosition = new Vector2(mouseX * m_ScreenXMult, mouseY * m_ScreenYMult);
    }

    public void SelectBrush(int brushID)
    {
        // Only records the request; Update applies it after draining queued colors, so a brush
        // whose button is created in the same frame can already be selected.
        b_SelectBrush = true;
        m_SelectedBrushID = brushID;
    }

    public void UpdateItemFillCount(int count)
    {
        m_TxtItemFillCount.text = count.ToString();
    }

    public void UpdateItemBombCount(int count)
    {
        m_TxtItemBombCount.text = count.ToString();
    }

    public void SelectItemFill(bool select)
    {
        m_ObjItemFillSelect.SetActive(select);
    }

    public void SelectItemBomb(bool select)
    {
        m_ObjItemBombSelect.SetActive(select);
    }

    public void AddColor(Color color)
    {
        m_ColorQueue.Enqueue(color);
    }

    protected override void OnInit()
    {
        m_BrushAnimList = new List<Animator>();
        m_ColorQueue = new Queue<Color>();

        m_TxtGridCount = transform.Find("Img_TotalFrame/Txt_GridCount").GetComponent<Text>();
        m_TxtGridCount.text = string.Empty;

        m_TxtItemFillCount = transform.Find("Img_Top/Btn_Fill/Txt_Count").GetComponent<Text>();
        m_TxtItemFillCount.text = "0";
        m_TxtItemBombCount = transform.Find("Img_Top/Btn_Bomb/Txt_Count").GetComponent<Text>();
        m_TxtItemBombCount.text = "0";
        m_ObjItemFillSelect = transform.Find("Img_Top/Btn_Fill/Img_Select").gameObject;
        m_ObjItemFillSelect.SetActive(false);
        m_ObjItemBombSelect = transform.Find("Img_Top/Btn_Bomb/Img_Select").gameObject;
        m_ObjItemBombSelect.SetActive(false);

        Button btnItemFill = transform.Find("Img_Top/Btn_Fill").GetComponent<Button>();
        btnItemFill.onClick.AddListener(() => {
            onTapItemFill();
        });
        Button btnItemBomb = transform.Find("Img_Top/Btn_Bomb").GetComponent<Button>();
        btnItemBomb.onClick.AddListener(() => {
            onTapItemBomb();
        });

        Button btnReturn = transform.Find("Btn_Return").GetComponent<Button>();
        btnReturn.onClick.AddListener(() => {
            onTapEcs();
        });

        Button btnCheat = transform.Find("Btn_Cheat").GetComponent<Button>();
        btnCheat.onClick.AddListener(() => {
            onTapCheat();
        });

        // 放大镜使用
        m_TransMagnifier = transform.Find("Magnifier") as RectTransform;
        m_TransMagnifier.gameObject.SetActive(false);



        m_ColorPanelLayout = transform.Find("Img_ColorTools/ScrollRect/Viewport/Content").gameObject.GetComponent<LayoutGroupUGUI>();
        // m_SinglePanelMaxBtnCount is left at 0 here and computed on the first Update.
        m_BtnCount = 0;
    }

    protected override void OnShow()
    {
        SingletonBase<GameModel>.Ins.DispatchEvent("scenePanelHide", null);
    }

    protected override void OnHide()
    {
        // Everything built for this show is dropped, because the owner adds the colors again each
        // time the panel is shown.
        m_ColorPanelLayout.ClearAllObjects();
        m_ColorBtnLayout = null;
        m_BtnCount = 0;
        m_ColorQueue.Clear();
        m_BrushAnimList.Clear();
        m_LastSelectBrushAnim = null;
        b_SelectBrush = false;
        SingletonBase<GameModel>.Ins.DispatchEvent("scenePanelShow", null);

    }

    private void Update()
    {
        if (m_SinglePanelMaxBtnCount == 0)
        {
            GridLayoutGroup panelLayout = m_ColorPanelLayout.gameObject.GetComponent<GridLayoutGroup>();
            GridLayoutGroup btnLayout = transform.Find("Img_ColorTools/Template_ColorPanel").gameObject.GetComponent<GridLayoutGroup>();
            // Buttons across = page cell width / (button width + spacing), truncated; e.g. a
            // 400×300 page with 80×60 buttons and 20×15 spacing fits 4 across and 4 down, 16 per
            // page.
            int panelXMaxBtnCount = (int)(panelLayout.cellSize.x / (btnLayout.cellSize.x + btnLayout.spacing.x));
            int panelYMaxBtnCount = (int)(panelLayout.cellSize.y / (btnLayout.cellSize.y + btnLayout.spacing.y));
            m_SinglePanelMaxBtnCount = panelXMaxBtnCount * panelYMaxBtnCount;
        }
        else
        {
            while (m_ColorQueue.Count > 0)
            {
                Color color = m_ColorQueue.Dequeue();
                // With 16 per page, a new page is created at buttons 0, 16, 32…, and the buttons
                // in between go into the latest page.
                if (m_BtnCount % m_SinglePanelMaxBtnCount == 0)
                {
                    m_ColorBtnLayout = m_ColorPanelLayout.CreateObject().GetComponent<LayoutGroupUGUI>();
                }
                // Button numbers start at 1, matching the brush IDs sent through onClickBrush.
                AddListenerToColorBtn(m_ColorBtnLayout.CreateObject(), m_BtnCount + 1, color);
                m_BtnCount++;
            }
            if (b_SelectBrush)
            {
                if (m_LastSelectBrushAnim != null)
                {
                    m_LastSelectBrushAnim.SetBool("On", false);
                }
                // brushID is 1-based, so brush 1 selects the first button's animator.
                m_LastSelectBrushAnim = m_BrushAnimList[m_SelectedBrushID - 1];
                m_LastSelectBrushAnim.SetBool("On", true);
                b_SelectBrush = false;
            }
        }
    }

    private void AddListenerToColorBtn(GameObject obj, int num, Color color)
    {
        // Weighted brightness in 0..1; e.g. pure blue gives 0.114, below 0.2, so its number is
        // drawn white, while pure red gives 0.299 and gets black text.
        float lum = Vector3.Dot(new Vector3(color.r, color.g, color.b), m_ToGray);       //判断灰度
        Text tex = obj.transform.Find("Txt_ColorID").GetComponent<Text>();
        tex.text = num.ToString();
        tex.color = lum < 0.2f ? Color.white : Color.black;
        Image img = obj.GetComponent<Image>();
        img.color = color;
        Button btn = obj.GetComponent<Button>();
        btn.onClick.AddListener(() => {
            // num is captured per button, so each click reports that button's own brush number.
            onClickBrush(num);
        });
        m_BrushAnimList.Add(obj.GetComponent<Animator>());
    }

    void Start()
    {
        CanvasScaler scaler = transform.GetComponentInParent<CanvasScaler>();
        // Ratios of the canvas reference resolution to the actual screen size, used by
        // MoveMagnifier.
        m_ScreenXMult = scaler.referenceResolution.x / Screen.width;
        m_ScreenYMult = scaler.referenceResolution.y / Screen.height;
    }
}
