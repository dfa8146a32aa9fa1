/*
 * Holds the persistent UI root as static state. Awake finds the named child nodes for regular
 * panels, the fade effect, loading tips and the mouse effect, plus the UI camera and the root
 * RectTransform. Static methods then place loaded prefabs under those nodes, swap the effect
 * object kept in each effect node, search panels by name, and convert device pixels to canvas
 * units. Every placement goes through _SetTransformChild, which stretches the child over its
 * parent. Because all fields are static, the calls only work after an Awake has run, and a later
 * root's Awake replaces them.
 */
namespace Libra.Runtime.MVC.General
{
    using UnityEngine;
    using UnityEngine.UI;
    using Libra.Util;

    public class UIRootScript : MonoBehaviour
    {

        public static int DefaultScreenXScale = 960;
        public static int DefaultScreenYScale = 640;

        private static Transform k_DefaultUIParent;
        private static Transform k_FadeParent;
        private static Transform k_LoadingTipsParent;
        private static Transform k_MouseEffectParent;

        private static IFade k_CurrentFade;
        private static ILoadingTips k_LoadingTips;
        private static IMouseEffect k_MouseEffect;

        private static Camera k_UICamera;
        private static RectTransform k_RootRectTrans;

        public static float UIScreenWidth
        {
            get { return k_RootRectTrans.sizeDelta.x; }
        }

        public static float UIScreenHeight
        {
            get { return k_RootRectTrans.sizeDelta.y; }
        }

        /// <summary>
        /// 将 UI 的屏幕坐标转换成游戏内坐标
        /// </summary>
        /// <param name="rectTrans"></param>
        /// <returns></returns>
        public static Vector2 GetGameScreenPos(RectTransform rectTrans)
        {
            // The UI camera converts the world position to device pixels first.
            Vector3 uiScreenPos = k_UICamera.WorldToScreenPoint(rectTrans.position);
            return GetGameScreenPosFromDevicePos(uiScreenPos);
        }

        /// <summary>
        /// Scales pixels to canvas units by the ratio of root size to screen size. With a 960x640
        /// root on a 1920x1280 screen, device point (960, 640) becomes (480, 320).
        /// </summary>
        public static Vector2 GetGameScreenPosFromDevicePos(Vector3 deviceScreenPos)
        {
            return new Vector2(
                deviceScreenPos.x * k_RootRectTrans.sizeDelta.x / Screen.width
                , deviceScreenPos.y * k_RootRectTrans.sizeDelta.y / Screen.height);
        }

        public static ILoadingTips GetCurrentLoadingTips()
        {
            return k_LoadingTips;
        }

        public static void SetupLoadingTips(ILoadingTips loadingTips)
        {
            k_LoadingTips = loadingTips;

            // update
            if (k_LoadingTipsParent != null)
            {
                // The new object is detached before the node is cleared, so it is not destroyed
                // even if it already sits under that node.
                k_LoadingTips.GetRectTransform().SetParent(null);
                _ClearTransformChildren(k_LoadingTipsParent);
                _SetTransformChild(k_LoadingTipsParent, k_LoadingTips.GetRectTransform());
            }
        }

        public static IFade GetCurrentFadeEffect()
        {
            return k_CurrentFade;
        }

        public static void DeleteFadeEffect()
        {
            // update
            if (k_FadeParent != null)
            {
                // Destroys every child but leaves k_CurrentFade unchanged.
                _ClearTransformChildren(k_FadeParent);
            }
        }

        /// <summary>
        /// There is no null check here: fade must be non-null and Awake must have found the Fade
        /// node.
        /// </summary>
        public static void SetFadeEffect(IFade fade)
        {
            k_CurrentFade = fade;

            k_CurrentFade.GetRectTransform().SetParent(null);
            DeleteFadeEffect();
            _SetTransformChild(k_FadeParent, k_CurrentFade.GetRectTransform());
        }

        public static IMouseEffect GetCurrentMouseEffect()
        {
            return k_MouseEffect;
        }

        public static void SetupMouseEffect(IMouseEffect mouseEffect)
        {
            k_MouseEffect = mouseEffect;

            // A null effect only clears the field; whatever sits under the node stays.
            if (k_MouseEffect != null)
            {
                mouseEffect.GetRectTransform().SetParent(null);
                _ClearTransformChildren(k_MouseEffectParent);
                _SetTransformChild(k_MouseEffectParent, mouseEffect.GetRectTransform());
                // The MouseEffect node must carry a MouseEffectPanel, which receives the new
                // effect.
                k_MouseEffectParent.gameObject.GetComponent<MouseEffectPanel>()
                    .SetMouseEffect(mouseEffect);
            }
        }

        #region STATIC_METHOD

        /// <summary>
        /// 将 prefab 添加到指定位置
        /// 相对 InastallUIPrefab
        /// 没有多余修改
        /// 加了一个通用的 CanvasGroup
        /// </summary>
        public static GameObject AddPrefabComponentTo(string path, Transform parent)
        {
            GameObject prefab = ResourcesLoad.ConstructObj(path);
            // Removing the "(Clone)" suffix lets SearchUI find the panel by its prefab name.
            prefab.name = prefab.name.Replace("(Clone)", string.Empty);

            if (prefab != null && parent != null)
            {
                _SetPrefab(prefab, parent);
            }

            return prefab;
        }

        /// <summary>
        /// 将指定路径下的游戏对象放置到默认 UI 节点下
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject InstallUIPrefab(string path)
        {
            GameObject prefab = null;
            prefab = ResourcesLoad.ConstructObj(path);
            prefab.name = prefab.name.Replace("(Clone)", string.Empty);

            if (prefab != null)
            {
                RectTransform rectTrans = _SetPrefab(prefab, k_DefaultUIParent);

                // Without these components the panel draws under the root canvas rather than its
                // own nested canvas. The raycaster and scaler are removed first because both
                // require the Canvas component. The scaler is still found here because the Destroy
                // call in _SetPrefab is deferred to the end of the frame.
                GraphicRaycaster graphicRay = rectTrans.gameObject.GetComponent<GraphicRaycaster>();
                CanvasScaler canvasScaler = rectTrans.gameObject.GetComponent<CanvasScaler>();
                Canvas canvas = rectTrans.gameObject.GetComponent<Canvas>();

                if (graphicRay != null)
                {
                    DestroyImmediate(graphicRay);
                }
                if (canvasScaler != null)
                {
                    DestroyImmediate(canvasScaler);
                }
                if (canvas != null)
                {
                    DestroyImmediate(canvas);
                }
            }

            return prefab;
        }

        public static void UninstallUIPrefab(GameObject uiPrefab)
        {
            ResourcesLoad.CollectObj(uiPrefab);
        }

        /// <summary>
        /// Checks only direct children of the UIs node and returns the first exact name match, or
        /// null.
        /// </summary>
        public static GameObject SearchUI(string uiName)
        {
            int childCount = k_DefaultUIParent.childCount;
            for (int index = 0; index < childCount; index++)
            {
                Transform child = k_DefaultUIParent.GetChild(index);
                if (child.name.Equals(uiName))
                {
                    return child.gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// 设置 UI 的缩放比例
        /// 适应不同显示器
        /// </summary>
        public static void SetScreenScale(int x, int y)
        {
            // Assumes the root carries a CanvasScaler.
            k_RootRectTrans.GetComponent<CanvasScaler>().referenceResolution = new Vector2(x, y);
        }

        public static void SetDefaultScreenScale()
        {
            SetScreenScale(DefaultScreenXScale, DefaultScreenYScale);
        }

        /// <summary>
        /// 将 prefab 上的 UI 属性处理了然后放置到 parent 那个位置
        /// 不修改 prefab 的 rt 位置
        /// </summary>
        static RectTransform _SetPrefab(GameObject prefab, Transform parent)
        {
            if (prefab == null)
            {
                return null;
            }

            // 先取出 prefab 的属性
            RectTransform rectTrans = (RectTransform)prefab.transform;
            CanvasScaler canvasScaler = prefab.GetComponent<CanvasScaler>();

            // 移除 prefab 上的 CanvasScaler
            if (canvasScaler != null)
            {
                Destroy(canvasScaler);
            }

            // Every placed panel gets a CanvasGroup if it lacks one.
            CanvasGroup canvasGroup = prefab.GetComponent<CanvasGroup>();
            if (canvasGroup == null)
            {
                prefab.AddComponent<CanvasGroup>();
            }

            // 再将 prefab 放置到 parent 下
            _SetTransformChild(parent, rectTrans);
            return rectTrans;
        }

        static void _ClearTransformChildren(Transform trans)
        {
            // Destroys from the last index down because DestroyImmediate detaches a child at once.
            // With three children it removes indices 2, 1 then 0; counting up would skip children.
            int childCount = trans.childCount;
            for (int index = 0; index < childCount; index++)
            {
                DestroyImmediate(trans.GetChild(childCount - 1 - index).gameObject);
            }
        }

        // 将 child 游戏对象放置到 parent 上
        static void _SetTransformChild(Transform parent, RectTransform child)
        {
            RectTransform rectTrans = child;
            // SetParent keeps the world transform by default, so scale, anchors, position and size
            // are reset afterwards. Zero sizeDelta with anchors from 0 to 1 makes the child fill
            // its parent exactly.
            rectTrans.SetParent(parent);
            rectTrans.localScale = Vector3.one;
            rectTrans.anchorMin = Vector2.zero;
            rectTrans.anchorMax = Vector2.one;
            rectTrans.anchoredPosition = Vector2.zero;
            rectTrans.sizeDelta = Vector2.zero;
        }

        #endregion


        protected virtual void Awake()
        {
            // transform.Find returns null for a missing child. A missing UICam makes the camera
            // lookup throw, and the root of this hierarchy must be a RectTransform.
            k_DefaultUIParent = transform.Find("UIs");
            k_FadeParent = transform.Find("Fade");
            k_LoadingTipsParent = transform.Find("LoadingTips");
            k_MouseEffectParent = transform.Find("MouseEffect");
            k_UICamera = transform.Find("UICam").GetComponent<Camera>();
            k_RootRectTrans = (RectTransform)transform.root;

            // 不能初始在这里设置各种 UI 特效，默认的 Fade，LoadingTips 等等，需要额外设置

            DontDestroyOnLoad(gameObject);
        }
    }
}
