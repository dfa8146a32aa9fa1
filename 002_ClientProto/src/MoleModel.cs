/*
 * Holds the mole's icon, character id, name and state as pushed by the game server. The init
 * message overwrites all four fields. A state notification changes only the state, dispatches
 * MOLE_STATE_CHANGED and shows a message panel with the mole's name over a line chosen by the
 * state. Listeners are added in Init and removed in Dispose.
 */
using Libra;
using ClientProto;
using UnityEngine;

public class MoleModel : SingletonBase<MoleModel>
{
    #region constent

    private uint _iconid;

    private uint _charid;

    private string _name;

    private uint _state;               //（0在家 1外出度假 2 外出旅游 3离家出走）

    /// <summary>
    /// Indexed directly by _state, one line per state 0 to 3.
    /// </summary>
    private string[] _descArr = { "旅游已经回来了", "已经出去游玩了", "已经出去游玩了", "离家出走了" };

    #endregion

    #region method

    public void Init()
    {
        InitData();
        AddEventListener();
    }

    private void InitData()
    {
        _iconid = 0;

        _charid = 0;

        _name = string.Empty;

        _state = 0;
    }

    //设置玩家信息
    private void SetInfo(SCInitMoleInfo msg)
    {
        this._iconid = msg.iconid;
        this._charid = msg.charid;
        this._name = msg.name;
        this._state = msg.state;
    }

    public void Dispose()
    {
        RemoveEventListener();
    }

    #endregion

    #region event response
    private void ResponseInitMoleInfo(object obj)
    {
        var msg = obj as SCInitMoleInfo;
        SetInfo(msg);

        Debug.LogFormat("InitMoleInfo --> iconid:{0},charid:{1},name:{2},state:{3}", msg.iconid, msg.charid, msg.name, msg.state); 
    }

    private void ResponseNotifyMoleState(object obj)
    {
        var msg = obj as SCNotifyMoleState;
        _state = msg.state;
        // Listeners see the new value through the state property, since it is stored before the
        // dispatch.
        DispatchEvent(MoleEvent.MOLE_STATE_CHANGED);

        MessageBgType type;
        // States 1 and 2 use the first background; 0, 3 and any other value use the second.
        if (_state == 1 || _state == 2)
        {
            type = MessageBgType.MessageBgType_1;
        }
        else
        {
            type = MessageBgType.MessageBgType_2;
        }

        // Example: state 3 shows the name, a line break, then the fourth text of _descArr.
        string content = _name + "\n" + _descArr[_state];
        MessagePanel.Show(type, content);

        Debug.LogFormat("NotifyMoleState --> state:{0}", msg.state);
    }
    #endregion

    #region net event

    private void AddEventListener()
    {
        SocketProtobufManager.AddCmdListener<SCInitMoleInfo>(ProtoCMD.CLIENT_INIT_MOLE_INFO, ResponseInitMoleInfo);
        SocketProtobufManager.AddCmdListener<SCNotifyMoleState>(ProtoCMD.CLIENT_NOTIFY_MOLE_STATE, ResponseNotifyMoleState);
    }

    private void RemoveEventListener()
    {
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_INIT_MOLE_INFO, ResponseInitMoleInfo);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_NOTIFY_MOLE_STATE, ResponseNotifyMoleState);
    }
    #endregion

    #region property

    public uint iconid
    {
        get { return _iconid; }
    }

    public uint charid
    {
        get { return _charid; }
    }

    public string name
    {
        get { return _name; }
    }

    public uint state
    {
        get { return _state; }
    }

    #endregion
}
