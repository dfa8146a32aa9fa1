using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 场景载入界面：舞台切换时盖在最上面，进度条追向目标进度，到 1 时派发 COMPLETE。
/// </summary>
public class SceneLoadingPanel : EventDispatcher
{
    /// <summary>
    /// 进度条每秒走过的比例
    /// </summary>
    private const float BAR_SPEED = 2f;

    private static SceneLoadingPanel _instance;

    private GameObject _view;
    private Text _title;
    private Image _bar;

    private float _percent;
    private float _targetPercent;
    private Coroutine _progressCor;

    public static SceneLoadingPanel Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SceneLoadingPanel();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Starts from an empty bar. The view is built on first use and kept across scene loads; the
    /// bar itself is shown only while a game stage loads.
    /// </summary>
    public void Show(bool showBar)
    {
        if (_view == null)
        {
            _view = GameObject.Instantiate(Resources.Load<GameObject>(AssetPathUtil.GetUI("SceneLoadingPanel")));
            GameObject.DontDestroyOnLoad(_view);
            _title = _view.transform.Find("Title").GetComponent<Text>();
            _bar = _view.transform.Find("Bar").GetComponent<Image>();
        }

        _view.SetActive(true);
        _bar.gameObject.SetActive(showBar);
        _percent = 0f;
        _targetPercent = 0f;
        _bar.fillAmount = 0f;

        if (_progressCor != null)
        {
            MainEntry.Instance.StopCoroutine(_progressCor);
        }
        _progressCor = MainEntry.Instance.StartCoroutine(IProgress());
    }

    public void SetTitle(string title)
    {
        _title.text = title;
    }

    /// <summary>
    /// The bar moves toward this value over the next frames.
    /// </summary>
    public void SetTargetPercent(float percent)
    {
        _targetPercent = percent;
    }

    public void Hide()
    {
        if (_progressCor != null)
        {
            MainEntry.Instance.StopCoroutine(_progressCor);
            _progressCor = null;
        }
        _view.SetActive(false);
    }

    private IEnumerator IProgress()
    {
        while (_percent < 1f)
        {
            yield return null;
            _percent = Mathf.MoveTowards(_percent, _targetPercent, BAR_SPEED * Time.deltaTime);
            _bar.fillAmount = _percent;
        }

        _progressCor = null;
        DispatchEvent(BaseEvent.COMPLETE);
    }
}
