using UnityEngine;

namespace CodeStage.AdvancedFPSCounter
{
    internal class UIUtils
    {
        /// <summary>
        /// Stretches the rect to fill its parent: anchors span 0 to 1, both offsets are zero, and z
        /// is reset to 0.
        /// </summary>
        internal static void ResetRectTransform(RectTransform rectTransform)
        {
            rectTransform.localRotation = Quaternion.identity;
            rectTransform.localScale = Vector3.one;
            rectTransform.pivot = new Vector2(0.5f, 0.5f);
            rectTransform.anchorMin = Vector2.zero;
            rectTransform.anchorMax = Vector2.one;
            rectTransform.anchoredPosition3D = Vector3.zero;
            rectTransform.offsetMin = Vector2.zero;
            rectTransform.offsetMax = Vector2.zero;
        }
    }
}
