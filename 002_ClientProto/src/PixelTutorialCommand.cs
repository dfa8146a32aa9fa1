/*
 * Gives each pixel tutorial command a type, stored as its byte id, plus loose params arguments.
 * PixelTutorialBase later unboxes those arguments by position, so the argument order and types
 * must match its switch.
 */
using Libra;
using UnityEngine;
using Libra.Util;
using UnityEngine.SceneManagement;
using TelriLin.UnityComponents;
using UnityEngine.UI;
using DG.Tweening;
using Libra.Runtime.Tutorial;

public class PixelTutorialCommand : BaseTutorialCommand
{
    public enum CommmandType
    {
        SetScreenSlide,
        WaitForScreenSlide,
        PopTips,
        LoadUI,
        DestroyUI,
        Click,
        WaitForScreenFadeOut,
        WaitForUI,
        Sleep,
        Custom
    }

    public delegate GameObject GetWidgetObject();

    public PixelTutorialCommand(CommmandType commandType, params object[] args)
        : base((byte)commandType, args)
    {
    }
}
