/*
 * Declares fade-in and fade-out playback, a completion check for each, and a RectTransform
 * accessor.
 */
using UnityEngine;

namespace Libra.Runtime.MVC.General
{
    public interface IFade
    {
        void PlayFadeIn();
        void PlayFadeOut();

        bool IsFadeInFinish();
        bool IsFadeOutFinish();

        RectTransform GetRectTransform();
    }
}
