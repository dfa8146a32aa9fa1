/*
 * Declares enabling and disabling tips, pushing a float progress value, and a RectTransform
 * accessor.
 */
using UnityEngine;

namespace Libra.Runtime.MVC.General
{
    public interface ILoadingTips
    {
        void EnableTips();
        void DisableTips();

        void UpdateProgress(float p);

        RectTransform GetRectTransform();
    }
}
