/*
 * Snaps a horizontal ScrollRect to pages, one page per active child of its content. GotoIndex
 * keeps Index and the normalized scroll position in step, and the end of a drag rounds the
 * released position to the nearest page.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// Pages a horizontal ScrollRect: each active child of its content is a page, and a drag ends on
    /// the nearest one.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollRectHorizontalSnap : MonoBehaviour, IEndDragHandler
    {
        ScrollRect m_ScrollRect;

        public int Index { get; private set; }

        ScrollRect scrollRect
        {
            get
            {
                if (m_ScrollRect == null)
                {
                    m_ScrollRect = GetComponent<ScrollRect>();
                }
                return m_ScrollRect;
            }
        }

        public int pageCount
        {
            get
            {
                int count = 0;
                // Inactive children are not counted, so hiding a child removes its page.
                foreach (Transform child in scrollRect.content)
                {
                    if (child.gameObject.activeSelf)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public void GotoIndex(int index)
        {
            int count = pageCount;
            // Out-of-range indices are clamped to 0..count-1, and to 0 when there are no pages.
            Index = Mathf.Clamp(index, 0, Mathf.Max(0, count - 1));
            scrollRect.StopMovement();
            // Pages are spread evenly over 0..1: with 5 pages, index 3 gives 3/4 = 0.75; one or no
            // page sits at 0.
            scrollRect.horizontalNormalizedPosition = count > 1 ? (float)Index / (count - 1) : 0;
        }

        public void Reset()
        {
            GotoIndex(0);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // With 5 pages, a release at 0.6 gives round(2.4) = 2.
            GotoIndex(Mathf.RoundToInt(scrollRect.horizontalNormalizedPosition * (pageCount - 1)));
        }
    }
}
