using UnityEngine;
using UnityEngine.EventSystems;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// Drags its object (a scene image wider than the screen) horizontally with the pointer, kept
    /// inside its parent's edges. enableLeft and enableRight allow each direction; a disabled script
    /// gets no drag.
    /// </summary>
    public class HorizontalDragScript : MonoBehaviour, IDragHandler
    {
        public bool enableLeft = true;
        public bool enableRight = true;

        public void OnDrag(PointerEventData eventData)
        {
            float dx = eventData.delta.x;
            if ((dx < 0 && !enableLeft) || (dx > 0 && !enableRight))
            {
                return;
            }
            RectTransform rectTrans = transform as RectTransform;
            RectTransform parentTrans = transform.parent as RectTransform;
            if (rectTrans == null || parentTrans == null)
            {
                transform.position += new Vector3(dx, 0, 0);
                return;
            }
            // Screen pixels to canvas units (whatever camera draws the canvas); the image may move until its edge
            // meets the parent's.
            float range = Mathf.Max(0, (rectTrans.rect.width - parentTrans.rect.width) / 2);
            Vector2 pos = rectTrans.anchoredPosition;
            pos.x = Mathf.Clamp(pos.x + dx / GetComponentInParent<Canvas>().scaleFactor, -range, range);
            rectTrans.anchoredPosition = pos;
        }
    }
}
