/*
 * Keeps the camera's x and y inside the rectangle from leftBottom to rightTop. It runs in
 * LateUpdate, after other scripts have moved the camera this frame, and leaves z as it was.
 */
using UnityEngine;


namespace TelriLin.UnityComponents
{
    [RequireComponent(typeof(Camera))]
    public class MapEdgeCamScript : MonoBehaviour
    {
        public Vector2 leftBottom;
        public Vector2 rightTop;

        Transform m_TargetTrans;

        void LateUpdate()
        {
            Vector3 pos = transform.position;
            float x = pos.x;
            float y = pos.y;
            if (pos.x < leftBottom.x)
            {
                x = leftBottom.x;
            }
            // The upper-bound checks run last, so if the bounds are swapped the right or top edge
            // wins.
            if (pos.x > rightTop.x)
            {
                x = rightTop.x;
            }
            if (pos.y < leftBottom.y)
            {
                y = leftBottom.y;
            }
            if (pos.y > rightTop.y)
            {
                y = rightTop.y;
            }
            transform.position = new Vector3(x, y, pos.z);
        }
    }
}
