/*
 * Singleton model that talks to the game server about the player's bag items, picture album, help
 * actions and reward notices, turning its replies into local state and named events. Init must run
 * first: it builds the reusable request messages, loads the unchecked-reward counters from
 * PlayerPrefs and registers the socket and login handlers, which Dispose removes again. After a
 * login reply with flag 0, it requests the album and the bag, and each reply updates BagData or
 * the pixel profiles and dispatches a notify event. A server reward notice opens the reward panel
 * and raises both unchecked counters.
 */
using ClientProto;
using BattleClientProto;
using System;
using UnityEngine;
using DG.Tweening;
public class GameModel : SingletonBase<GameModel>
{
    /// <summary>
    /// Each request message is created once in InitData and reused for every send; Request methods
    /// overwrite its fields just before sending, so calling one before Init meets a null message.
    /// </summary>
    private CSGetAllItems_0x3132 _getAllItemsMsg; 
    private CSChangeItem_0x3133 _changeItemMsg;
    private CSFinishPicture_0x3138 _finishPictureMsg;
    private CSGetAllPicture_0x3135 _getAllPictureMsg;
    private CSColletMoleDou_0x3145 _colletMoleDouMsg;
    private SCHelpGoHome_0x3320 _helpGoHomeMsg;
    private SCHelpGoDungoen_0x3321 _helpGoDungeonMsg;
    private SCHelpGetRewardItem_0x3322 _helpGetRewardMsg;
    private BagData _bagData;
    /// <summary>
    /// Number of rewarded items and pictures the player has not yet looked at, mirrored to
    /// PlayerPrefs so they survive a restart.
    /// </summary>
    private int _noCheckCount_Item;
    private int _noCheckCount_Pic;

    public GameModel() : base()
    {
       
    }

    /**
     * 初始化
     * */ 
    public void Init()
    {
        // Fields are created before the handlers are registered, so no reply can reach a handler
        // while its message or BagData is still null.
        InitData();
        AddEventListener();
    }

    private void InitData()
    {
        _getAllItemsMsg = new CSGetAllItems_0x3132();
        _changeItemMsg = new CSChangeItem_0x3133();
        _finishPictureMsg = new CSFinishPicture_0x3138();
        _getAllPictureMsg = new CSGetAllPicture_0x3135();
        _colletMoleDouMsg = new CSColletMoleDou_0x3145();
        _helpGoHomeMsg = new SCHelpGoHome_0x3320();
        _helpGoDungeonMsg = new SCHelpGoDungoen_0x3321();
        _helpGetRewardMsg = new SCHelpGetRewardItem_0x3322();
        // A missing key reads as 0 on a fresh install.
        _noCheckCount_Item = PlayerPrefs.GetInt("NoCheckItemCount", 0);
        _noCheckCount_Pic = PlayerPrefs.GetInt("NoCheckPicCount", 0);
        _bagData = new BagData();
    }

    /**
     * 手动释放内存
     * */ 
    public void Dispose()
    {
        RemoveEventListener();
    }

    /// <summary>
    /// Adds to the current counts, e.g. 2 items and 1 picture plus a reward of 3 items and 0
    /// pictures gives 5 and 1; each setter saves and dispatches, so "notifyNoCheckReward" fires
    /// twice per call.
    /// </summary>
    private void AddNoCheckRewardCount(int itemAdd, int picAdd)
    {
        int itemTmp = _noCheckCount_Item + itemAdd;
        int picTmp = _noCheckCount_Pic + picAdd;
        SetNoCheckCount_Item(itemTmp);
        SetNoCheckCount_Pic(picTmp);
    }
    /// <summary>
    /// Replaces the count rather than adding, writes it to PlayerPrefs and saves at once, then
    /// notifies listeners with no payload.
    /// </summary>
    public void SetNoCheckCount_Item(int itemCount)
    {
        _noCheckCount_Item = itemCount;
        // set to local
        PlayerPrefs.SetInt("NoCheckItemCount", _noCheckCount_Item);
        PlayerPrefs.Save();
        DispatchEvent("notifyNoCheckReward", null);
    }

    public void SetNoCheckCount_Pic(int picCount)
    {
        _noCheckCount_Pic = picCount;
        PlayerPrefs.SetInt("NoCheckPicCount", _noCheckCount_Pic);
        PlayerPrefs.Save();
        DispatchEvent("notifyNoCheckReward", null);
    }

    #region common functions
    private void OnLoginSuccessTownServer(BaseEvent evt)
    {
        // Direct cast, so an event payload of any other type throws here.
        SCLogin_0x3000 tmpMsg = (SCLogin_0x3000)evt.EventObj;
        // Only a flag of 0 requests the album and the bag; any other flag leaves them unrequested.
        if (tmpMsg.flag == 0)
        {
            RequestAllPicture();
            RequestAllItemsInfo();
        }
    }

    private void ResponseErrorNotify(System.Object obj)
    {
        SCErrorNotify_0x0001 tmpMsg = obj as SCErrorNotify_0x0001;
        if (tmpMsg != null)
        {
            // Codes of 171 and above also show a popup whose text is looked up by "UI_Error" plus
            // the code, e.g. 171 gives "UI_Error171"; lower codes are only logged.
            if (tmpMsg.dwErrorCode >= 171)
            {
                PopManager.ShowSimpleItem(LanguageConfig.GetText("UI_Error" + tmpMsg.dwErrorCode), POP_TYPE.OK_CANCEL, 3);
            }      
            Debug.Log("ErrorNotify --> cmd:" + tmpMsg.cmd + ", dwErrorCode:" + tmpMsg.dwErrorCode);
        }
    }
    #endregion

    #region help animation
    public void RequestGoHome()
    {
        // The help messages are sent with no fields set by this class.
        SocketProtobufManager.Send(ProtoCMD.CLIENT_HELP_GO_HOME, _helpGoHomeMsg);
    }

    public void RequestGoDungeon()
    {
        SocketProtobufManager.Send(ProtoCMD.CLIENT_HELP_GO_DUNGEON, _helpGoDungeonMsg);
    }

    public void RequestGetRewardItem()
    {
        SocketProtobufManager.Send(ProtoCMD.CLIENT_HELP_REWARD_ITEM, _helpGetRewardMsg);
    }
    #endregion

    #region item
    public BagData bagData
    {
        get { return _bagData; }
    }

    public void RequestAllItemsInfo()
    {
        _getAllItemsMsg.userid = UserModel.Ins.userId;
        SocketProtobufManager.Send(ProtoCMD.CLIENT_GET_ALL_ITEMS, _getAllItemsMsg);
        // The loading indicator stays up until the matching reply handler calls
        // LoadingManager.Hide.
        LoadingManager.ShowLoadingItem(0.8f, -1, Ease.Linear, LoopType.Incremental);
    }

    private void ResponseAllItemsNotify(System.Object obj)
    {
        SCGetAllItems_0x3132 tmpMsg = obj as SCGetAllItems_0x3132;
        // Reset replaces the whole bag from the full list, and this event carries the BagData,
        // while the single-item sync sends the same event name with null.
        _bagData.Reset(tmpMsg);
        DispatchEvent("notifyAllItemsInfo", _bagData);
        LoadingManager.Hide();
    }

    public void RequestUseItem(int typeID,int count)
    {
        _changeItemMsg.type = (uint)typeID;
        _changeItemMsg.change_cnt = count;
        SocketProtobufManager.Send(ProtoCMD.CLIENT_UPDATE_ITEM, _changeItemMsg);
        LoadingManager.ShowLoadingItem(0.8f, -1, Ease.Linear, LoopType.Incremental);
    }

    private void ResponseSyncItemCount(System.Object obj)
    {
        SCSyncItemCount_0x3133 tmpMsg = obj as SCSyncItemCount_0x3133;
        // The server's count is stored as the absolute value, not added to the current one.
        _bagData.SetItemCount((int)tmpMsg.itemid, (int)tmpMsg.count);
        DispatchEvent("notifyAllItemsInfo", null);
        LoadingManager.Hide();
    }
    #endregion

    #region picture book
    public void RequestFinishPicture(int id)
    {
        _finishPictureMsg.uniqueid = (uint)id;
        // Unlike the item requests, no loading indicator is shown for this send.
        SocketProtobufManager.Send(ProtoCMD.CLIENT_FINISH_PICTURE, _finishPictureMsg);
    }

    public void RequestAllPicture()
    {
        _getAllPictureMsg.userid = UserModel.Ins.userId;
        SocketProtobufManager.Send(ProtoCMD.CLIENT_GET_ALL_PICTURE, _getAllPictureMsg);
    }

    /// <summary>
    /// One per picture the player owns, after RequestAllPicture or when a new one is given, recorded
    /// in the album's profiles. A picture new to this device starts unpainted and gets its local
    /// pixels; one the server counts finished (state 1) is finished here too; otherwise the
    /// painting done on this device is kept.
    /// </summary>
    private void ResponseAddPicture(System.Object obj)
    {
        SCAddPictuer_0x3136 tmpMsg = obj as SCAddPictuer_0x3136;
        int id = (int)tmpMsg.uniqueid;
        // State 1 is written even over a profile that already exists; any other state creates a
        // profile only when none exists, so local progress is not reset.
        if (tmpMsg.state == 1)
        {
            PixelUtil.ModifyProfile(id, (int)tmpMsg.type, PixelProfile.State.Finish);
        }
        else if (!PixelUtil.ExistProfile(id))
        {
            PixelUtil.ModifyProfile(id, (int)tmpMsg.type, PixelProfile.State.Initial);
        }
        // Local pixel data is loaded only when it is not already held, whatever the state.
        if (PixelUtil.GetLocalData(id) == null)
        {
            PixelUtil.LoadLocalPixel(id);
        }
        // The profile list is saved after every picture message, not once per batch.
        PixelUtil.SaveProfile();
    }

    public void RequestColletMoleDou()
    {
        SocketProtobufManager.Send(ProtoCMD.CLIENT_COLLECT_MOLE_DOU_CMD, _colletMoleDouMsg);
        LoadingManager.ShowLoadingItem(0.8f, -1, Ease.Linear, LoopType.Incremental);
    }
    private void ResponseColletMoleDou(System.Object obj)
    {
        // The reply's payload is not read; listeners only learn that the collect finished.
        DispatchEvent("notifyColletMoleDou", null);
        LoadingManager.Hide();
    }
    #endregion

    #region reward info
    /// <summary>
    /// 远程弹出获得物品信息
    /// </summary>
    /// <param name="obj"></param>
    private void ResponseNotifyRewardInfo(System.Object obj)
    {
        SCNotifyRewardItem_0x3310 tmpMsg = obj as SCNotifyRewardItem_0x3310;
        // The whole message goes to the reward dialog, and the list lengths raise the counters,
        // e.g. 2 items and 1 picture add 2 and 1.
        PixelRoot.GetInstance().ActiveDialog(ModuleType.REWARD_PANEL, obj);
        //no check count
        AddNoCheckRewardCount(tmpMsg.items.Count,tmpMsg.pictures.Count);
    }
    #endregion

    private void AddEventListener()
    {
        LoginModel.Ins.AddEventListener("loginSuccess_TownServer",OnLoginSuccessTownServer);
        SocketProtobufManager.AddCmdListener<SCErrorNotify_0x0001>(ProtoCMD.CLIENT_ERROR_NOTIFY_CMD, ResponseErrorNotify);
        SocketProtobufManager.AddCmdListener<SCGetAllItems_0x3132>(ProtoCMD.CLIENT_GET_ALL_ITEMS, ResponseAllItemsNotify);
        SocketProtobufManager.AddCmdListener<SCSyncItemCount_0x3133>(ProtoCMD.CLIENT_UPDATE_ITEM, ResponseSyncItemCount);
        SocketProtobufManager.AddCmdListener<SCAddPictuer_0x3136>(ProtoCMD.CLIENT_ADD_PICTURE, ResponseAddPicture);
        SocketProtobufManager.AddCmdListener<CSColletMoleDou_0x3145>(ProtoCMD.CLIENT_COLLECT_MOLE_DOU_CMD, ResponseColletMoleDou);
        //reward info
        SocketProtobufManager.AddCmdListener<SCNotifyRewardItem_0x3310>(ProtoCMD.CLIENT_NOTIFY_REWARD_INFO, ResponseNotifyRewardInfo);
    }
    private void RemoveEventListener()
    {
        // Mirrors AddEventListener with the same handler references, so each removal matches its
        // registration.
        LoginModel.Ins.RemoveEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_ERROR_NOTIFY_CMD, ResponseErrorNotify);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_GET_ALL_ITEMS, ResponseAllItemsNotify);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_UPDATE_ITEM, ResponseSyncItemCount);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_ADD_PICTURE, ResponseAddPicture);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_COLLECT_MOLE_DOU_CMD, ResponseColletMoleDou);
        //reward info
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_NOTIFY_REWARD_INFO, ResponseNotifyRewardInfo);
    }

    /// <summary>
    /// Read-only; changes go through SetNoCheckCount_Item so they are saved and announced.
    /// </summary>
    public int noCheckCount_Item
    {
        get { return _noCheckCount_Item; }
    }

    public int noCheckCount_Pic
    {
        get { return _noCheckCount_Pic; }
    }

}
