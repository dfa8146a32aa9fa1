/*
 * Holds the player's profile and gold and keeps them current from login and mole-dou messages. The
 * profile is filled when LoginModel dispatches "loginSuccess_TownServer" with flag 0, so
 * LoginModel.Ins is used from Init and Dispose. A mole-dou sync replaces the score and a collect
 * message adds the current score to gold; each change is announced as a UserEvent.
 */
using Libra;
using ClientProto;
using System;

public class UserModel : SingletonBase<UserModel>
{
    #region constent

    private uint _userId;
      
    private string _name;

    private uint _charid;

    private int _gold;

    private uint _score;

    private string _lastLoginTime;

    #endregion

    #region method

    public void Init()
    {
        InitData();

        AddEventListener();
    }

    private void InitData()
    {
        _userId = 0;

        _name = string.Empty;

        _charid = 0;

        _gold = 0;

        _score = 0;

        _lastLoginTime = string.Empty;
    }

    //设置玩家信息，接login服务器
    private void SetInfo(BattleClientProto.SCLogin_0x3000 msg)
    {
        _userId = msg.userID;
        _name = msg.name;
        _charid = msg.charid;
        // gold arrives unsigned and is cast to int.
        _gold = (int)msg.gold;
        _score = msg.score;

        // The server time in seconds since 1970 is added to 1970-01-01 converted to local time,
        // then formatted as yyyy/MM/dd HH:mm.
        DateTime time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(msg.login_server_time);
        _lastLoginTime = time.ToString("yyyy/MM/dd HH:mm");

        // USER_SEXCHANGED carries the character id and is raised both here and in SetCharId.
        DispatchEvent(UserEvent.USER_SEXCHANGED, _charid);
    }

    //设置角色形象
    public void SetCharId(uint charid)
    {
        _charid = charid;
        DispatchEvent(UserEvent.USER_SEXCHANGED, _charid);
    }

    public void Dispose()
    {
        RemoveEventListener();
    }

    #endregion

    #region net event

    //接login服务器
    private void OnLoginSuccessTownServer(BaseEvent evt)
    {
        var msg = evt.EventObj as BattleClientProto.SCLogin_0x3000;
        if (msg.flag == 0)
        {
            SetInfo(msg);
        }
    }

    //接摩豆同步消息
    private void ResponseSyncMoleDou(object obj)
    {
        var msg = obj as BattleClientProto.SCSyncMoleDou_0x3146;
        // The synced count replaces the score rather than adding to it.
        _score = msg.count;
        DispatchEvent(UserEvent.USER_MOLEORECHANGED);
    }

    //接收集摩豆消息：摩豆收进了金币
    private void ResponseColletMoleDou(object obj)
    {
        // The collect message's content is not read; gold grows by the last synced score, which
        // stays unchanged. Example: gold 100 and score 30 give gold 130.
        _gold += (int)_score;
        DispatchEvent(UserEvent.USER_GOLDCHANGED);
    }

    private void AddEventListener()
    {
        // Subscribes to an event dispatched by LoginModel, not to a socket command.
        LoginModel.Ins.AddEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);

        SocketProtobufManager.AddCmdListener<BattleClientProto.SCSyncMoleDou_0x3146>(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, ResponseSyncMoleDou);
        SocketProtobufManager.AddCmdListener<BattleClientProto.CSColletMoleDou_0x3145>(ProtoCMD.CLIENT_COLLECT_MOLE_DOU_CMD, ResponseColletMoleDou);
    }

    private void RemoveEventListener()
    {
        LoginModel.Ins.RemoveEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);

        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, ResponseSyncMoleDou);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_COLLECT_MOLE_DOU_CMD, ResponseColletMoleDou);
    }

    #endregion

    #region property

    public uint userId
    {
        get { return _userId; }
    }

    public string name
    {
        get { return _name; }
    }

    public uint charid
    {
        get { return _charid; }
    }

    public int gold
    {
        get { return _gold; }
    }

    public uint score
    {
        get { return _score; }
    }

    public string lastLoginTime
    {
        get { return _lastLoginTime; }
    }

    #endregion
}
