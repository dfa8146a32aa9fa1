/*
 * Loading-tips panel that hides itself in Awake; EnableTips sets a fixed text and shows it,
 * DisableTips hides it, and progress updates are ignored.
 */
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine;
using UnityEngine.UI;

public class TestLoadingTips : MonoBehaviour, ILoadingTips
{
    [SerializeField]
    private Text m_TipsText;

    public void EnableTips()
    {
        m_TipsText.text = "我是温馨提示";
        gameObject.SetActive(true);
    }

    public void DisableTips()
    {
        gameObject.SetActive(false);
    }

    public void UpdateProgress(float p)
    {
    }

    public RectTransform GetRectTransform()
    {
        // The as cast gives null if this object has a plain Transform.
        return transform as RectTransform;
    }

    private void Awake()
    {
        gameObject.SetActive(false);
    }
}
