/*
 * Tutorial for buying an item in the Home scene. After base.OnStart it appends commands: wait for
 * the fade, set slide flags, show a tip, tap the main panel's shop button, wait for the shop panel
 * and its first item, tap that item twice, confirm the purchase, tap the prompt and set slide
 * flags again.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Libra.Runtime.Tutorial;

//购物
public class PixelTutorialShopping : PixelTutorialBase
{
    /// <summary>
    /// Public and static, so all click lookups below share it; the lambdas concatenate it when they
    /// run, so a change affects later lookups.
    /// </summary>
    public static string ShopPanelPath = "UIStage/Canvas(Clone)/ShopPanel(Clone)/ShopBg/";
    public PixelTutorialShopping(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.Shopping, false)
    {
    }

    public override void OnStart()
    {
        base.OnStart();
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenFadeOut));//等待屏幕淡出
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, false));//关闭屏幕滑动
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.PopTips, "买一个拉姆最喜欢吃的串烤海琴花吧！", MessageBgType.Yellow));//提示
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, false,//点击商店
                    new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find("UIStage/Canvas(Clone)/MainPanel(Clone)/ShopBtn"); })));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "ShopPanel"));//等待商店面板
        // This wait uses a path relative to ShopPanel(Clone) while the clicks use ShopPanelPath
        // from UIStage; both must follow the same hierarchy.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "ShopPanel(Clone)/ShopBg/Scroll View/Viewport/Content/Item_0/Item_1"));//等待商店面板

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true,//等待出现--串烤海琴花
        new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find(ShopPanelPath + "Scroll View/Viewport/Content/Item_0/Item_1"); })));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true,//等待出现--串烤海琴花
        new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find(ShopPanelPath + "Scroll View/Viewport/Content/Item_0/Item_1"); })));//第一次点击确认框弹出 第二次点击才能购买
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true,//确认购买
        new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find(ShopPanelPath + "Confirm/ConfirmBg/Agree"); })));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true,//等待提示框
        new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find(ShopPanelPath + "Prompt"); })));//点击出现的文字框
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, true));//打开屏幕滑动
    }

    protected override bool IsTriggerMatch()
    {
        // Matches only the Home scene, unlike the Town-scene harvest and go-home tutorials.
        return SceneManager.GetActiveScene().name.Equals("Home");
    }
}
