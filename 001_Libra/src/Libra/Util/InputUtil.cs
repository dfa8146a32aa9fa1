/*
 * Reports a mouse-button press only when the pointer is not over a UI object. On mobile with
 * active touches the first touch's fingerId is checked; otherwise -1 stands for the mouse.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Libra.Util
{
    public class InputUtil
    {
        public static bool GetMouseButtonDown(int button)
        {
            return CheckUI() ? Input.GetMouseButtonDown(button) : false;
        }

        static bool CheckUI()
        {
            //ios android屏蔽ui事件
            int fingerId = -1;
            if (Application.isMobilePlatform && Input.touchCount > 0)
            {
                fingerId = Input.GetTouch(0).fingerId;
            }
            return !EventSystem.current.IsPointerOverGameObject(fingerId);
        }
    }
}
