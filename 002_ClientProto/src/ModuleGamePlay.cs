/*
 * Runs one pixel-painting session. It loads the picture's profile, target data and saved progress,
 * builds an ECS world with one entity holding input, brush, config, painter, colors and item
 * components, and creates the Painter view that draws the picture. Touches on the Painter are
 * written into ComponentInput, the systems run on each OnUpdate, and the events they raise come
 * back here to repaint grids, move or zoom the camera, drive the magnifier and update the gameplay
 * panel. The panel is wired once its "show" notification arrives. OnDestroy removes every
 * listener, saves progress except in the tutorial, and tears down the ECS world, the Painter and
 * the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Libra.Runtime.ECS;
using Libra.Runtime.MVC;
using Libra.Util;


/// <summary>
/// 游戏模块
/// </summary>
public partial class ModuleGamePlay : LIBStackModule
{
    /// <summary>
    /// Created in _InitECS, which must run before the event registrations in OnCreate.
    /// </summary>
    private LIBECSAdmin m_Admin;
    private Painter m_Painter;
    private GamePlayPanel m_GamePlayPanel;
    //
    // 主要数据
    //

    private PixelProfile m_PixelProfile;
    private PixelBaseData m_PixelBaseData;
    private PixelLocalData m_PixelLocalData;
    /// <summary>
    /// A tutorial session has no saved profile, so nothing is saved and the profile update on first
    /// paint is skipped.
    /// </summary>
    private bool b_Tutorial;

    protected override void OnCreate(params object[] args)
    {
        base.OnCreate(args);

        // In the tutorial args[0] is the picture type ID; otherwise it is a profile ID from which
        // the type is looked up.
        int pixelID = (int)args[0];
        b_Tutorial = (bool)args[1];

        
        if (b_Tutorial)
        {
            // The tutorial uses a placeholder profile with only typeID filled, together with blank
            // progress for that type.
            m_PixelProfile = PixelProfile.invalid;
            m_PixelProfile.typeID = pixelID;
            m_PixelBaseData = PixelUtil.GetBaseData(pixelID);
            m_PixelLocalData = PixelUtil.GetEmptyLocalData(pixelID);
        }
        else
        {
            m_PixelProfile = PixelUtil.GetProfile(pixelID);
            m_PixelBaseData = PixelUtil.GetBaseData(m_PixelProfile.typeID);
            m_PixelLocalData = PixelUtil.GetLocalData(m_PixelProfile.id);
        }
        // The background is the target picture from base data, the foreground is the saved
        // progress, and the number texture is chosen by picture type.
        Texture2D bgTex = m_PixelBaseData.pic;
        Texture2D fgTex = m_PixelLocalData.pic;
        Texture2D numTex = PixelUtil.GetNumPic(m_PixelProfile.typeID);

        // ECS comes first, so the grid callbacks set on the Painter and the event registrations
        // below have a world to use.
        _InitECS(m_PixelLocalData.width, m_PixelLocalData.height);
        _InitPainter(fgTex, bgTex, numTex);

        m_Admin.RegisterEventListener(ECSGlobal.EVENT_PAINT_GRID, _OnGetEventPaintGrid);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_VIEW_SIZE_CHANGED, _OnGetEventViewSizeChanged);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_PAINTER_DRAGED, _OnGetEventPainterDraged);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_ENABLE_MAGNIFIER, _OnGetEventEnableMagnifier);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_MOVE_MAGNIFIER, _OnGetEventMoveMagnifier);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_DISABLE_MAGNIFIER, _OnGetEventDisableMagnifier);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_SELECT_BRUSH, _OnGetEventSelectBrush);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_HIGHLIGHT_GRID, _OnGetEventHighLightGrid);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_GAME_OVER, _OnGetEventGameOver);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_SELECT_ITEM, _OnGetEventSelectItem);
        m_Admin.RegisterEventListener(ECSGlobal.EVENT_USE_ITEM, _OnGetEventUseItem);

        // Added before _InitHUD so that the show notification for the panel that _InitHUD shows is
        // not missed.
        ModuleManager.AddEventListener("show", _OnShowGamePlayPanel);
        SingletonBase<GameModel>.Ins.AddEventListener("notifyAllItemsInfo", _OnUpdateAllItemsInfo);
        _InitHUD();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        m_Admin.CancelEventListener(ECSGlobal.EVENT_PAINT_GRID, _OnGetEventPaintGrid);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_VIEW_SIZE_CHANGED, _OnGetEventViewSizeChanged);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_PAINTER_DRAGED, _OnGetEventPainterDraged);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_ENABLE_MAGNIFIER, _OnGetEventEnableMagnifier);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_MOVE_MAGNIFIER, _OnGetEventMoveMagnifier);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_DISABLE_MAGNIFIER, _OnGetEventDisableMagnifier);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_SELECT_BRUSH, _OnGetEventSelectBrush);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_HIGHLIGHT_GRID, _OnGetEventHighLightGrid);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_GAME_OVER, _OnGetEventGameOver);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_SELECT_ITEM, _OnGetEventSelectItem);
        m_Admin.CancelEventListener(ECSGlobal.EVENT_USE_ITEM, _OnGetEventUseItem);
        ModuleManager.RemoveEventListener("show", _OnShowGamePlayPanel);
        SingletonBase<GameModel>.Ins.RemoveEventListener("notifyAllItemsInfo", _OnUpdateAllItemsInfo);

        // Progress is copied out of the painter component here, before _DestroyECS disposes the
        // world.
        if (!b_Tutorial)
        {
            SaveLocalPixel();
       }
            _DestroyECS();
        _DestroyPainter();
        _DestroyHUD();

        // The panel outlives this module, so its magnifier is switched off here rather than left
        // visible for the next session.
        m_GamePlayPanel.SetMagnifier(false);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        _UpdateECS();
    }

    private void _InitHUD()
    {
        ModuleManager.Show(ModuleType.GAMEPLAY_PANEL, null);
    }

    private void _DestroyHUD()
    {
        ModuleManager.Hide(ModuleType.GAMEPLAY_PANEL);
    }

    private void _InitPainter(Texture2D fgTex, Texture2D bgTex, Texture2D numTex)
    {
        GameObject painterObj = ResourcesLoad.ConstructObj("Prefabs/Painter");
        m_Painter = painterObj.AddComponent<Painter>();
        // Each touch callback is forwarded to ComponentInput only while IsGetFocus() returns true;
        // the systems read it on the next update.
        m_Painter.gridTouch.onClick = (GridInfoPos gridInfoPos) =>
        {
            if (IsGetFocus())
            {
                LIBComponentSingleton<ComponentInput>.Ins.ClickGrid(gridInfoPos);
            }
        };
        m_Painter.gridTouch.onPress = (GridInfoPos gridInfoPos) =>
        {
            if (IsGetFocus())
            {
                LIBComponentSingleton<ComponentInput>.Ins.PressGrid(true, gridInfoPos);
            }
        };
        m_Painter.gridTouch.onPressUp = () =>
        {
            if (IsGetFocus())
            {
                LIBComponentSingleton<ComponentInput>.Ins.PressGrid(false);
            }
        };
        m_Painter.gridTouch.onDrag = (float deltaX, float deltaY) =>
        {
            if (IsGetFocus())
            {
                LIBComponentSingleton<ComponentInput>.Ins.DragPainter(deltaX, deltaY);
            }
        };
        m_Painter.gridTouch.onStretch = (float delta) =>
        {
            if (IsGetFocus())
            {
                // The stretch delta is negated before it becomes a view size change.
                LIBComponentSingleton<ComponentInput>.Ins.ChangeViewSize(-delta);
            }
        };
        m_Painter.gridTouch.onSlide = (List<GridInfoPos> list) =>
        {
            if (IsGetFocus())
            {
                LIBComponentSingleton<ComponentInput>.Ins.SlideGrid(list);
            }
        };
        // BuildHighLight is called last, after all three textures are in place.
        m_Painter.SetBG(bgTex);
        m_Painter.SetFG(fgTex);
        m_Painter.SetNum(numTex);
        m_Painter.BuildHighLight();
    }

    private void _DestroyPainter()
    {
        ResourcesLoad.CollectObj(m_Painter.gameObject);
    }

    private void _InitECS(int gridWidth, int gridHeight)
    {
        m_Admin = new LIBECSAdmin();
        m_Admin.Init(10, 10, new SystemMKInput(), new SystemUpdateItem(), new SystemUpdateBrush(),
            new SystemUpdateViewSize(), new SystemPaintGrid(), new SystemDragPainter());

        // Every component lives on this single entity; the rest of the class reaches them through
        // LIBComponentSingleton.
        LIBEntity gameEntity = m_Admin.CreateEntity();
        m_Admin.AddComponent<ComponentInput>(gameEntity);
        m_Admin.AddComponent<ComponentBrush>(gameEntity);
        ComponentConfig componentConfig = m_Admin.AddComponent<ComponentConfig>(gameEntity);
        // Both items start unselected and sliding starts off; the panel mirrors the item flags
        // when it is wired.
        componentConfig.enableItemBomb = false;
        componentConfig.enableItemFill = false;
        componentConfig.enableSlide = false;
        ComponentPainter componentPainter = m_Admin.AddComponent<ComponentPainter>(gameEntity);
        componentPainter.SetData(gridWidth, gridHeight, m_PixelBaseData.datas, m_PixelLocalData.datas);
        ComponentColors componentColors = m_Admin.AddComponent<ComponentColors>(gameEntity);
        componentColors.colors = m_PixelBaseData.colorList.ToArray();
        ComponentItem componentItem = m_Admin.AddComponent<ComponentItem>(gameEntity);
        // Item counts are read from the bag once, at session start; later uses go back to the bag
        // through RequestUseItem.
        componentItem.itemBombCount = SingletonBase<GameModel>.Ins.bagData.GetItemCount(ItemData.Bomb);
        componentItem.itemFillCount = SingletonBase<GameModel>.Ins.bagData.GetItemCount(ItemData.Fill);
    }

    private void _UpdateECS()
    {
        m_Admin.UpdateSystems(Time.deltaTime);
    }

    private void _DestroyECS()
    {
        m_Admin.Dispose();
    }

    private void _OnGetEventPaintGrid(object obj)
    {
        EventPaintGrid eventPaintGrid = obj as EventPaintGrid;
        List<GridInfoPos> gridInfoPosList = eventPaintGrid.gridInfoPosList;
        List<Color> brushColorList = eventPaintGrid.brushColorList;
        // The two lists are parallel, entry i of each describing the same grid, and only the last
        // call gets true; e.g. for three grids the flags are false, false, true.
        for (int i = 0, n = gridInfoPosList.Count; i < n; i++)
        {
            m_Painter.PaintFG(gridInfoPosList[i].x, gridInfoPosList[i].y, brushColorList[i], i == n - 1);
        }
        // The remaining-grid count is refreshed once per batch, after all grids are painted.
        m_GamePlayPanel.SetTotalGridCount(LIBComponentSingleton<ComponentPainter>.Ins.gridRemain);
        // The first painted grid moves an unstarted profile to Doing and saves it at once; the
        // tutorial has no profile.
        if (!b_Tutorial && m_PixelProfile.state == PixelProfile.State.Initial)
        {
            PixelUtil.ModifyProfile(m_PixelProfile.id, m_PixelProfile.typeID, PixelProfile.State.Doing);
            PixelUtil.SaveProfile();
        }
    }

    private void _OnGetEventViewSizeChanged(object obj)
    {
        EventViewSizeChanged eventViewSizeChanged = obj as EventViewSizeChanged;
        m_Painter.ChangeCameraSize(eventViewSizeChanged.sizeChangedValue);
    }

    private void _OnGetEventPainterDraged(object obj)
    {
        EventPainterDraged eventPainterDraged = obj as EventPainterDraged;
        // The drag deltas are negated before they are passed to the camera move.
        m_Painter.MoveCamera(-eventPainterDraged.dragedX, -eventPainterDraged.dragedY);
    }

    private void _OnGetEventEnableMagnifier(object obj)
    {
        EventMagnifier eventMagnifier = obj as EventMagnifier;
        // Enabling and moving both give the Painter the touch's world position; only moving also
        // repositions the panel's magnifier, using the touch's screen position.
        m_Painter.SetMagnifier(true, eventMagnifier.gridInfoPos.worldX, eventMagnifier.gridInfoPos.worldY);
        m_GamePlayPanel.SetMagnifier(true);
    }

    private void _OnGetEventMoveMagnifier(object obj)
    {
        EventMagnifier eventMagnifier = obj as EventMagnifier;
        m_Painter.SetMagnifier(true, eventMagnifier.gridInfoPos.worldX, eventMagnifier.gridInfoPos.worldY);
        m_GamePlayPanel.MoveMagnifier(eventMagnifier.gridInfoPos.mouseX, eventMagnifier.gridInfoPos.mouseY);
    }

    private void _OnGetEventDisableMagnifier(object obj)
    {
        // Zero coordinates are passed only because disabling needs no position.
        m_Painter.SetMagnifier(false, 0, 0);
        m_GamePlayPanel.SetMagnifier(false);
    }

    private void _OnGetEventSelectBrush(object obj)
    {
        EventSelectBrush eventSelectBrush = obj as EventSelectBrush;
        // The panel applies the selection on its next Update.
        m_GamePlayPanel.SelectBrush(eventSelectBrush.brushID);
    }

    private void _OnGetEventHighLightGrid(object obj)
    {
        EventHighLightGrid eventHighLightGrid = obj as EventHighLightGrid;
        m_Painter.HighLight(eventHighLightGrid.posList);
    }

    private void _OnGetEventSelectItem(object obj)
    {
        EventSelectItem eventSelectItem = obj as EventSelectItem;
        // Item types other than Bomb and Fill are ignored.
        switch (eventSelectItem.itemType)
        {
            case PaintItemType.Bomb:
                m_GamePlayPanel.SelectItemBomb(eventSelectItem.selected);
                break;
            case PaintItemType.Fill:
                m_GamePlayPanel.SelectItemFill(eventSelectItem.selected);
                break;
        }
    }

    private void _OnGetEventUseItem(object obj)
    {
        EventUseItem eventUseItem = obj as EventUseItem;
        switch (eventUseItem.itemType)
        {
            case PaintItemType.Bomb:
                // The shown count is read from ComponentItem, and the bag is asked to take away
                // one item of the same type.
                m_GamePlayPanel.UpdateItemBombCount(LIBComponentSingleton<ComponentItem>.Ins.itemBombCount);
                SingletonBase<GameModel>.Ins.RequestUseItem(ItemData.Bomb, -1);
                break;
            case PaintItemType.Fill:
                m_GamePlayPanel.UpdateItemFillCount(LIBComponentSingleton<ComponentItem>.Ins.itemFillCount);
                SingletonBase<GameModel>.Ins.RequestUseItem(ItemData.Fill, -1);
                break;
        }
    }

    

    /// <summary>
    /// Whenever the bag reports new item info, the current progress is saved too (the tutorial has
    /// none to save).
    /// </summary>
    private void _OnUpdateAllItemsInfo(BaseEvent baseEvent)
    {
        if (!b_Tutorial)
            SaveLocalPixel();
    }

    private void _OnShowGamePlayPanel(BaseEvent baseEvent)
    {
        string showName = baseEvent.EventObj as string;
        // The listener hears show notifications for every module, so only the gameplay panel is
        // handled.
        if (showName.Equals(ModuleType.GAMEPLAY_PANEL))
        {
            m_GamePlayPanel = ModuleManager.GetModule(ModuleType.GAMEPLAY_PANEL) as GamePlayPanel;
            // Colors are queued in list order, so button n stands for colorList[n - 1] and reports
            // brush ID n.
            for (int i = 0, n = m_PixelBaseData.colorList.Count; i < n; i++)
            {
                m_GamePlayPanel.AddColor(m_PixelBaseData.colorList[i]);
            }
            m_GamePlayPanel.onClickBrush = (int brushID) =>
            {
                LIBComponentSingleton<ComponentInput>.Ins.ClickBrushButton(brushID);
            };
            m_GamePlayPanel.onTapCheat = () =>
            {
                // Marks the picture as complete with a copy of the base data array, as saving
                // writes into the local one.
                m_PixelLocalData.datas = (byte[,])m_PixelBaseData.datas.Clone();
                m_PixelLocalData.pic = PixelUtil.BuildCompletedPic(m_PixelProfile.typeID);
                _OnGetEventGameOver(null);
            };
            m_GamePlayPanel.onTapEcs = _OnTapEcs;
            m_GamePlayPanel.onTapItemFill = () =>
            {
                LIBComponentSingleton<ComponentInput>.Ins.ClickItemFill();
            };
            m_GamePlayPanel.onTapItemBomb = () =>
            {
                LIBComponentSingleton<ComponentInput>.Ins.ClickItemBomb();
            };
            // Brings the newly shown panel in line with the ECS state: remaining grids, item
            // counts and item selection flags.
            m_GamePlayPanel.SetTotalGridCount(LIBComponentSingleton<ComponentPainter>.Ins.gridRemain);
            m_GamePlayPanel.UpdateItemFillCount(LIBComponentSingleton<ComponentItem>.Ins.itemFillCount);
            m_GamePlayPanel.UpdateItemBombCount(LIBComponentSingleton<ComponentItem>.Ins.itemBombCount);
            m_GamePlayPanel.SelectItemFill(LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill);
            m_GamePlayPanel.SelectItemBomb(LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb);
        }
    }


    private void SaveLocalPixel()
    {
        int width = m_PixelLocalData.width;
        int height = m_PixelLocalData.height;
        // Each grid's current brush ID is written into the local data as a byte, indexed [x, y],
        // and PixelUtil then saves the data under the profile ID.
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                m_PixelLocalData.datas[i, j] = (byte)LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[i, j].currBrushID;
            }
        }
        PixelUtil.SaveLocalPixel(m_PixelProfile.id);
    }
}
