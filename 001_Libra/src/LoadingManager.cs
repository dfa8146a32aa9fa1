/*
 * Shows a single shared spinner on the top UI layer and hides it by moving it off-screen rather
 * than destroying it. Setup must run first to set the parent and the hide position.
 * ShowLoadingItem creates the spinner on first use, kills any running tween, and restarts the
 * rotation. Hide runs automatically when the loops finish. All state is static.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class LoadingManager : MonoBehaviour
{

    private static Transform _parent;
    private static Vector2 _hidePos;

    private static RectTransform item;
    private static Tweener _pos;
    private static TweenCallback fn;
    public static void Setup()
    {
        _parent = LayerManager.topUILayer;
        _hidePos = new Vector2(-2000, 2000);
    }
    //显示菊花上的loading
    public static void ShowLoadingItem(float rotateTime = 0.8f, int loopCount = 3, Ease easeMode = Ease.Linear, LoopType loopType = LoopType.Incremental)
    {
        if (item == null)
        {
            string dUI = AssetPathUtil.GetUI("Loading");
            item = (Instantiate(Resources.Load<GameObject>(dUI))).GetComponent<RectTransform>();
            item.transform.SetParent(_parent, false);
        }
        Image loading = item.transform.Find("Loading").GetComponent<Image>();

        if (_pos != null)
        {
            KillTweener();
        }
        loading.transform.localRotation = new Quaternion(0, 0, 0, 0);
        item.anchoredPosition = Vector2.zero;
        // Rotates the inner Loading image by 180 degrees per loop. With the defaults, that is
        // three incremental loops of 0.8 s, 2.4 s in total, before Hide.
        _pos = loading.rectTransform.DORotate(new Vector3(0, 0, 180), rotateTime, RotateMode.Fast).SetEase(easeMode).SetLoops(loopCount, loopType).OnComplete(delegate()
    {
            Hide();
        });
    }
    public static void Hide()
    {
        KillTweener();
        item.anchoredPosition = _hidePos;
    }
    private static void KillTweener()
    {
        if (_pos != null)
        {
            _pos.Kill(true);
            _pos = null;
        }
    }

    public static Tweener pos
    {
        get { return _pos; }
    }

}
