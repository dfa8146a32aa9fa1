/*
 * Drives the town scene's clickable objects: a home button that switches to the Home scene, a bean
 * pile that requests collection, and a mail object that is hidden at start. Awake publishes a
 * static instance, caches the children, and hooks up click listeners and model events. OnDestroy
 * clears the instance and unhooks them. The bean pile's visible size follows UserModel's score,
 * and GameModel's scene panel events toggle the whole object on and off.
 */
using UnityEngine;
using UnityEngine.Events;
using TelriLin.UnityComponents;
using UnityEngine.UI;
using DG.Tweening;
using commonproto;

public class TownPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no town panel is alive.
    /// </summary>
    public static TownPanel instance;

    private Transform _mainUI;

    private Camera _camera;
    private RectTransform _townTrans;
    private Transform _homeBtnTrans;
    private Transform _beanTrans;
    /// <summary>
    /// Three size variants, found as children Bean_1 to Bean_3. Exactly one is shown while the
    /// score is positive.
    /// </summary>
    private Transform[] _beanIconArr;
    private Transform _mailTrans;

    private EventTriggerDragListener _townListener;
    private EventTriggerClickListener _homeBtnListener;
    private EventTriggerClickListener _beanListener;
    private EventTriggerClickListener _mailListener;


    private bool _isMouseDrag;

    public Vector3 beanUIPos 
    {
        get
        {
            // Projects through the town camera into screen pixels, then back into the UI canvas
            // camera's world space. Storing the result in a Vector2 drops the depth before it is
            // converted back.
            Vector2 pos = _camera.WorldToScreenPoint(_beanTrans.position);
            return LayerManager.uiCanvas.worldCamera.ScreenToWorldPoint(pos);
        }  
    }

    private Vector3 _screenPos;
    private Vector3 _currentScreenSpace = Vector3.zero;
    private Vector3 _offset;

    private float _boundX;
    private Vector3 _vec3Temp;

    private void Awake()
    {
        instance = this;
        _mainUI = transform;

        _camera = _mainUI.Find("Camera").GetComponent<Camera>();
        _townTrans = _mainUI.Find("TownImage") as RectTransform;
        _homeBtnTrans = _townTrans.Find("HomeBtn");
        _beanTrans = _townTrans.Find("Bean");
        _beanIconArr = new Transform[3];
        for (int i = 0; i < _beanIconArr.Length; i++)
        {
            _beanIconArr[i] = _beanTrans.Find("Bean_" + (i + 1));
        }
        _mailTrans = _townTrans.Find("Mail");

        _townListener = EventTriggerListener.GetDragEvent(_townTrans.gameObject);
        _homeBtnListener = EventTriggerListener.GetClickEvent(_homeBtnTrans.gameObject);
        _beanListener = EventTriggerListener.GetClickEvent(_beanTrans.gameObject);
        _mailListener = EventTriggerListener.GetClickEvent(_mailTrans.gameObject);

        InitData();
        AddEventListener();
    }

    private void OnDestroy()
    {
        instance = null;
        RemoveEventListener();
    }

    void InitData()
    {
        TransUtils.SetActiveByScale(_mailTrans, false);
        // Runs the score handler once with a null event, so the beans match the current score
        // before any change event arrives.
        OnMoleOreChanged(null);
    }

    #region Click 事件
    private void OnHome(GameObject obj)
    {
        PixelRoot.GetInstance().GotoScene(SceneType.Home);
        GameSoundManager.Ins.PlaySound(209, "0", null);
    }

    private void OnBean(GameObject obj)
    {
        GameModel.Ins.RequestColletMoleDou();
        GameSoundManager.Ins.PlaySound(201, "0", null);
    }

    private void OnMail(GameObject obj)
    { 
        
    }
    #endregion

    #region Event 事件
    private void OnMoleOreChanged(BaseEvent evt)
    {
        // A score of zero or below hides the whole pile, including every variant.
        if (UserModel.Ins.score <= 0)
        {
            TransUtils.SetActiveByScale(_beanTrans, false);
        }
        else
        {
            TransUtils.SetActiveByScale(_beanTrans, true);
            int index;
            // Score bands choose the variant: up to 8 shows Bean_1, up to 15 shows Bean_2, and
            // above 15 shows Bean_3. For example, a score of 12 gives index 1.
            if (UserModel.Ins.score <= 8)
            {
                index = 0;
            }
            else if (UserModel.Ins.score <= 15)
            {
                index = 1;
            }
            else
            {
                index = 2;
            }
            for (int i = 0; i < _beanIconArr.Length; i++)
			{
                TransUtils.SetActiveByScale(_beanIconArr[i], i == index);
			}
        }
    }

    private void OnScenePanelShow(BaseEvent evt)
    {
        // Only the GameObject is toggled. The model listeners stay registered while it is hidden,
        // because only OnDestroy removes them.
        gameObject.SetActive(true);
    }

    private void OnScenePanelHide(BaseEvent evt)
    {
        gameObject.SetActive(false);
    }
    #endregion

    private void AddEventListener()
    {
        _homeBtnListener.onClick += OnHome;
        _beanListener.onClick += OnBean;
        _mailListener.onClick += OnMail;

        UserModel.Ins.AddEventListener(UserEvent.USER_MOLEORECHANGED, OnMoleOreChanged);
        GameModel.Ins.AddEventListener("scenePanelShow", OnScenePanelShow);
        GameModel.Ins.AddEventListener("scenePanelHide", OnScenePanelHide);
    }

    private void RemoveEventListener()
    {
        _homeBtnListener.onClick -= OnHome;
        _beanListener.onClick -= OnBean;
        _mailListener.onClick -= OnMail;

        UserModel.Ins.RemoveEventListener(UserEvent.USER_MOLEORECHANGED, OnMoleOreChanged);
        GameModel.Ins.RemoveEventListener("scenePanelShow", OnScenePanelShow);
        GameModel.Ins.RemoveEventListener("scenePanelHide", OnScenePanelHide);
    }


}
