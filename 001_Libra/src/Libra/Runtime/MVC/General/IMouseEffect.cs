/*
 * Declares handlers for pointer down, move and up at 2D positions, plus a RectTransform accessor.
 */
using UnityEngine;

namespace Libra.Runtime.MVC.General
{
    public interface IMouseEffect
    {
        void OnMouseDown(Vector2 pos);
        void OnMouseMove(Vector2 pos);
        void OnMouseUp(Vector2 pos);

        RectTransform GetRectTransform();
    }
}
