/*
 * Keeps an orthographic camera inside a target transform's bounds. Each LateUpdate clamps the view
 * size between minViewSize and maxViewSize, the size at which the target's height or full width
 * fits. It then limits the position so the view stays over the target, centring it when the view
 * is larger. viewMaxPercent maps the size to 0 at minimum and 1 at maximum.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class PainterCamera : MonoBehaviour
{
    public Transform transLookAt;
    public float minViewSize = 0.5f;

    private Camera m_Camera;
    private float m_ScreenWH;  // 宽/高
    private float m_ScreenHW;  // 高/宽

    void Awake()
    {
        m_Camera = GetComponent<Camera>();
        m_Camera.orthographicSize = viewSize;
    }

    void Start()
    {
        float screenWidth = Screen.width;
        float screenHeight = Screen.height;
        m_ScreenWH = screenWidth / screenHeight;
        m_ScreenHW = screenHeight / screenWidth;
    }

    void LateUpdate()
    {
        var lookAtSize = transLookAt.localScale * 0.5f;
        var upperViewSize = Mathf.Max(maxViewSize, minViewSize);

        m_Camera.orthographicSize = Mathf.Clamp(m_Camera.orthographicSize, minViewSize, upperViewSize);

        var cameraPos = transform.localPosition;
        // Horizontal half-extent is size times width/height, widened by 1 - rect.y for a viewport
        // starting above the bottom. With target half-height 3 and size 1, the camera may move up
        // to 2 either way vertically.
        var maxOffsetX = Mathf.Max(0, lookAtSize.x - m_Camera.orthographicSize * m_ScreenWH / (1 - m_Camera.rect.y));
        var maxOffsetY = Mathf.Max(0, lookAtSize.y - m_Camera.orthographicSize);
        cameraPos.x = Mathf.Clamp(cameraPos.x, -maxOffsetX, maxOffsetX);
        cameraPos.y = Mathf.Clamp(cameraPos.y, -maxOffsetY, maxOffsetY);
        transform.localPosition = cameraPos;
    }

    #region Property
    public float viewSize
    {
        get { return m_Camera.orthographicSize; }
        set { m_Camera.orthographicSize = value; }
    }

    public Camera cam
    {
        get { return m_Camera; }
    }

    public float maxViewSize
    {
        get
        {
            var lookAtSize = transLookAt.localScale * 0.5f;
            return Mathf.Max(lookAtSize.y, lookAtSize.x * m_ScreenHW * (1 - m_Camera.rect.y)); // y优先
        }
    }

    public float viewMaxPercent
    {
        get { return (m_Camera.orthographicSize - minViewSize) / (maxViewSize - minViewSize); }
    }
    #endregion
}
