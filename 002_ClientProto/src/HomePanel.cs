/*
 * Builds the home scene view as a MonoBehaviour. Awake finds the camera, the home image and its
 * town button and actor container, then spawns actor model 1001 under the container, plays a
 * random configured animation and subscribes to events. The actor is shown or hidden by the mole's
 * state, the whole object follows the scenePanelShow and scenePanelHide events, and the town
 * button switches to the Town scene. OnDestroy hands the actor back to ResourcesLoad and removes
 * every subscription that Awake added.
 */
using Libra.Util;
using TelriLin.UnityComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class HomePanel : MonoBehaviour
{
    // Unity
    private Transform _mainUI;

    private Camera _camera;

    private RectTransform _homeTrans;
    private Transform _townBtnTrans;
    private Transform _actorContainerTrans;

    private EventTriggerDragListener _homeListener;
    private EventTriggerClickListener _townBtnListener;

    // Data
    private bool _isMouseDrag = false;

    private Vector3 _screenPos = Vector3.zero;
    private Vector3 _currentScreenSpace = Vector3.zero;
    private Vector3 _offset = Vector3.zero;

    private float _boundX;
    private Vector3 _vec3Temp;

    //Model
    private Actor2D _actor;
    private Transform _actorTrans;

    private void Awake()
    {        
        _mainUI = transform;

        _camera = _mainUI.Find("Camera").GetComponent<Camera>();

        _homeTrans = _mainUI.Find("HomeImage") as RectTransform;
        // TownBtn and ActorContainer are searched under HomeImage, not under the root transform.
        _townBtnTrans = _homeTrans.Find("TownBtn");        
        _actorContainerTrans = _homeTrans.Find("ActorContainer");

        _homeListener = EventTriggerListener.GetDragEvent(_homeTrans.gameObject);
        _townBtnListener = EventTriggerListener.GetClickEvent(_townBtnTrans.gameObject);
        
        // InitModel must run before AddEventListener, because the mole-state handler touches
        // _actor and must find it already built when a change event arrives.
        InitData();
        InitModel();
        AddEventListener();
    }

    private void OnDestroy()
    {
        // Pairs with ResourcesLoad.ConstructObj in InitModel: the spawned actor object is returned
        // through CollectObj rather than destroyed here.
        ResourcesLoad.CollectObj(_actor.gameObject);

        RemoveEventListener();
    }

    private void InitData()
    {

    }

    private void InitModel()
    {
        GameObject actorObj = ResourcesLoad.ConstructObj(AssetPathUtil.GetModel("Actor/1001"));
        _actorTrans = actorObj.transform;
        _actorTrans.SetParent(_actorContainerTrans);
        _actorTrans.localPosition = Vector3.zero;
        _actorTrans.localRotation = Quaternion.identity;
        _actorTrans.localScale = Vector3.one;        

        // Reuses an Actor2D already on the model or adds one, so _actor is set for PlayAni and for
        // the state handler.
        _actor = actorObj.GetComponent<Actor2D>();
        if (_actor == null ) {
            _actor = actorObj.AddComponent<Actor2D>();
        }
          
        List<UnitAniData> list = UnitConfig.GetAniData(1001);
        // The int overload of Random.Range excludes its upper bound. With 3 entries it picks index
        // 0, 1 or 2, plays that entry's animation and moves the container to its posX and posY.
        // With a null or empty list, no animation is played and the container stays where it is.
        if (list != null && list.Count > 0) {
            UnitAniData data = list[UnityEngine.Random.Range(0, list.Count)];
            _actor.PlayAni(data.aniName);
            TransUtils.SetLocalXY(_actorContainerTrans, data.posX, data.posY);
        }

        // Called directly with null, since the handler ignores its argument, so the current mole
        // state is applied at once instead of waiting for the first change event.
        OnMoleStateChanged(null);
    }

    private void OnTown(GameObject obj) {
        PixelRoot.GetInstance().GotoScene(SceneType.Town);
        GameSoundManager.Ins.PlaySound(209,"0");
    }

    private void OnMoleStateChanged(BaseEvent evt) {
        // Only Idle shows the actor. Sleep and Egg hide it, and any other state leaves its
        // visibility as it was.
        switch (MoleModel.Ins.state) {
            case MoleState.Idle:
                TransUtils.SetActiveByScale(_actor.transform,true,1.0f);
                break;
            case MoleState.Sleep:
            case MoleState.Egg:
                TransUtils.SetActiveByScale(_actor.transform, false, 1.0f);
                break;
        }        
    }

    private void OnScenePanelShow(BaseEvent evt)
    {
        this.gameObject.SetActive(true);
    }

    private void OnScenePanelHide(BaseEvent evt)
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 增加事件監聽
    /// </summary>
    private void AddEventListener()
    {
        _townBtnListener.onClick += OnTown;

        MoleModel.Ins.AddEventListener(MoleEvent.MOLE_STATE_CHANGED, OnMoleStateChanged);

        GameModel.Ins.AddEventListener("scenePanelShow", OnScenePanelShow);
        GameModel.Ins.AddEventListener("scenePanelHide", OnScenePanelHide);
    }

    /// <summary>
    /// 移除事件監聽
    /// </summary>
    private void RemoveEventListener()
    {
        // Each removal uses the same method group as its matching addition in AddEventListener, so
        // it detaches exactly that handler.
        _townBtnListener.onClick -= OnTown;

        MoleModel.Ins.RemoveEventListener(MoleEvent.MOLE_STATE_CHANGED, OnMoleStateChanged);

        GameModel.Ins.RemoveEventListener("scenePanelShow", OnScenePanelShow);
        GameModel.Ins.RemoveEventListener("scenePanelHide", OnScenePanelHide);
    }
}
