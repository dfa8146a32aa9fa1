/*
 * Tutorial for collecting beans in the Town scene. After base.OnStart it appends commands: wait
 * for the fade, set slide flags, pop two yellow tips, show the right-slide hint until the screen
 * slides, remove the hint, wait for a tap on the town's Bean object and then wait for the reward
 * panel.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Libra.Runtime.Tutorial;

//收获
public class PixelTutorialHarvest : PixelTutorialBase
{
    public PixelTutorialHarvest(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.Harvest, false)
    {
    }

    public override void OnStart()
    {
        base.OnStart();
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenFadeOut));//等待屏幕淡出
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, false));//关闭屏幕滑动
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.PopTips, "欢迎来到摩尔庄园!", MessageBgType.Yellow));//提示
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.PopTips, "啊，有人送了你好多的摩尔豆，快去收取吧!", MessageBgType.Yellow));//提示
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.LoadUI, AssetPathUtil.GetTutorialPath("TutorialRightSlide")));//加载UI
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, false));//打开屏幕滑动
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenSlide, -305f, false));//等待屏幕滑动
        // The name matches the GetTutorialPath argument used in LoadUI above; both change
        // together.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.DestroyUI, "TutorialRightSlide"));//销毁UI
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, true, true,//等待触发点击
            new PixelTutorialCommand.GetWidgetObject(() => { return GameObject.Find("Town/TownImage/Bean"); })));
        // Ends with the reward panel up; the go-home tutorial adds a click on its CloseBtn when
        // RewardPanel(Clone) exists.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "RewardPanel"));//等待UI出现
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, true));//打开屏幕滑动
    }

    protected override bool IsTriggerMatch()
    {
        return SceneManager.GetActiveScene().name.Equals("Town");
    }
}
