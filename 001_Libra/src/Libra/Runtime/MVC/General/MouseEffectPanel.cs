/*
 * Forwards left-mouse down, held and up events to the assigned effect each frame. Positions are
 * converted from screen pixels to UI units; for example, x 960 on a 1920-wide screen with a UI
 * width of 1280 gives 640.
 */
using UnityEngine;

namespace Libra.Runtime.MVC.General
{
    public class MouseEffectPanel : MonoBehaviour
    {
        private IMouseEffect m_MouseEffect;

        public void SetMouseEffect(IMouseEffect mouseEffect)
        {
            m_MouseEffect = mouseEffect;
        }

        private void Update()
        {
            if (m_MouseEffect != null)
            {
                // A press can produce both a down and a move in the same frame, because
                // GetMouseButton is also true then.
                if (Input.GetMouseButtonDown(0))
                {
                    m_MouseEffect.OnMouseDown(_GetUIMousePos());
                }

                if (Input.GetMouseButton(0))
                {
                    m_MouseEffect.OnMouseMove(_GetUIMousePos());
                }

                if (Input.GetMouseButtonUp(0))
                {
                    m_MouseEffect.OnMouseUp(_GetUIMousePos());
                }
            }
        }

        private Vector2 _GetUIMousePos()
        {
            Vector3 mousePos = Input.mousePosition;
            return new Vector2(
                mousePos.x * UIRootScript.UIScreenWidth / Screen.width,
                mousePos.y * UIRootScript.UIScreenHeight / Screen.height);
        }
    }
}
