/*
 * Tutorial whose trigger check matches only the Town scene, teaching the left slide and the home
 * button. After base.OnStart it appends commands: wait for the fade, set slide flags, close a
 * reward panel if one is open, show the left-slide hint until the slide completes, remove it, then
 * wait for a tap on the town's HomeBtn.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Libra.Runtime.Tutorial;

public class PixelTutorialGoHome : PixelTutorialBase
{
    public PixelTutorialGoHome(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.GoHome, false)
    {
    }

    public override void OnStart()
    {
        base.OnStart();
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenFadeOut));//等待屏幕淡出
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, true));//关闭屏幕滑动
        // Checked once while the list is built, so a reward panel that opens after OnStart gets no
        // close step, for instance the one the harvest tutorial waits for.
        if (LayerManager.uiLayer.Find("RewardPanel(Clone)") != null)//途中会碰到奖励面板
        {
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true,//等待触发面板出现并点击
                new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find("UIStage/Canvas(Clone)/RewardPanel(Clone)/CloseBtn"); })));
        }
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.LoadUI, AssetPathUtil.GetTutorialPath("TutorialLeftSlide")));//加载UI
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenSlide, 100f, true));//等待砖快滑动进入场景
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.DestroyUI, "TutorialLeftSlide"));//销毁UI
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, false));//打开屏幕滑动
        // The widget lambda runs Find only when called, so HomeBtn may appear after the command is
        // queued.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, true, false,//等待触发点击
            new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find("Town/TownImage/HomeBtn"); })));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, true));//打开屏幕滑动
    }

    protected override bool IsTriggerMatch()
    {
        return SceneManager.GetActiveScene().name.Equals("Town");
    }

}
