/*
 * Drives the client's login chain and keeps its state: an optional HTTP sign-in for GarvoBex
 * accounts, a socket login on the login server, then a socket login on the game server whose reply
 * is broadcast as "loginSuccess_TownServer". Each step's request is sent from the previous step's
 * event or command handler. Those handlers are registered in Init and removed in Dispose, so Init
 * must run before any Request method. The fields _deviceId, _userId, _session and _loginType carry
 * identity from one step to the next, and _isSending marks a chain in progress until a failure,
 * the game-server login reply or a 30-second timer clears it.
 */
using Libra;
using Libra.Util;
using ClientProto;
using System.Collections;
using UnityEngine;
using loginproto;
using battleloginproto;

public class LoginModel : SingletonBase<LoginModel>
{
    #region constent

    /// <summary>
    /// True from RequestConnectLoginServer until a failure, the game-server login reply or the
    /// 30-second timeout; exposed through isSending.
    /// </summary>
    private bool _isSending = false;

    /// <summary>
    /// Picked at connect time: NoSession selects device login, any other value the session check,
    /// where it also decides the source field.
    /// </summary>
    private LoginType _loginType = LoginType.None;

    /// <summary>
    /// Set only by RequestLoginGarvoBex and sent as the account in the session check.
    /// </summary>
    private string _account = string.Empty;
    /// <summary>
    /// Used as the account for device login, device registration and game-server login; InitData
    /// decides its value.
    /// </summary>
    private string _deviceId;
    /// <summary>
    /// Session token from the HTTP sign-in reply, sent in the session check.
    /// </summary>
    private string _session = string.Empty;
    /// <summary>
    /// Sent with device registration; passing zero to RequestConnectLoginServer keeps the previous
    /// value.
    /// </summary>
    private ulong _phoneNum = 0;
    /// <summary>
    /// Overwritten by the HTTP reply and by each login-server reply that carries a user id, then
    /// sent to the game server.
    /// </summary>
    private uint _userId = 0;

    /// <summary>
    /// Handle of the running timeout coroutine, kept so SetSending(false) can stop it.
    /// </summary>
    private Coroutine _timeoutCor;

    #endregion

    #region method

    /// <summary>
    /// Reads the device id before registering all socket handlers; pair each Init with Dispose.
    /// </summary>
    public void Init()
    {
        InitData();
        AddEventListener();
    }

    private void InitData()
    {
        _isSending = false;

        _loginType = LoginType.None;

        // Priority: the stored LOCAL_DEVICE_NO, else the platform's unique device identifier; a
        // non-empty Initiator.loginAccount then overrides both.
        _deviceId = PlayerPrefs.GetString("LOCAL_DEVICE_NO", string.Empty);
		if(_deviceId == string.Empty)
		{
        	_deviceId = SystemInfo.deviceUniqueIdentifier;
		}
		
        if (Initiator.instance.loginAccount != string.Empty)
            _deviceId = Initiator.instance.loginAccount;
    }

    public void Dispose()
    {
        RemoveEventListener();
    }

    private void SetSending(bool isSending)
    {
        // Returns early when the flag is unchanged, so a second true starts no second timer and a
        // second false does nothing.
        if(_isSending == isSending) return;
        if (isSending)
        {
            // The coroutine is hosted by MainEntry.Instance, so stopping it must go through the
            // same host.
            _timeoutCor = MainEntry.Instance.StartCoroutine(ITimeOut());
        }
        else
        {
            if (_timeoutCor != null)
            {
                MainEntry.Instance.StopCoroutine(_timeoutCor);
                _timeoutCor = null;
            }
        }
        _isSending = isSending;
    }

	/// <summary>
	/// After 30 seconds only the flag and handle are cleared; no socket is closed and no event is
	/// raised, so a late reply still continues the chain.
	/// </summary>
	IEnumerator ITimeOut()
    {
        yield return new WaitForSeconds(30);
        _isSending = false;
        _timeoutCor = null;
    }

    /// <summary>
    /// Posts the sign-in form to Initiator.signInUrl; a reply with data stores uid and session and
    /// continues with a GarvoBex session check on the login server.
    /// </summary>
    public void RequestLoginGarvoBex(string account, string password, string vericode)
    {
        _account = account;

        WWWForm form = new WWWForm();
        form.AddField("account", account);
        form.AddField("rememberAcc", 0);
        // Only the MD5 digest of the password goes into the form.
        form.AddField("passwd", MD5Util.MD5(password)); //login服务器用到
        form.AddField("rememberPwd", 0);
        form.AddField("vericode", vericode);
        form.AddField("game", 669);
        form.AddField("tad", string.Empty);

		System.Action<string> ResponseHttpRequest = (text) =>
        {
			// The reply wraps its JSON in parentheses; the text between the first '(' and the next
			// ')' is kept, e.g. cb({"result":0}) becomes {"result":0}.
			text = text.Split(new char[]{'('})[1].Split(new char[]{')'})[0];
            Debug.Log("login GarvoBex response: " + text);

            Hashtable hash = MiniJSON.jsonDecode(text) as Hashtable;
            // A reply that does not decode to a table ends the handler with no further step.
            if (hash == null)
            {
                return;
            }

            string result = hash["result"].ToString();
            // A reply without data counts as an error: result and err_desc are logged and the
            // chain stops.
            if (!hash.ContainsKey("data"))
            {
                Debug.LogError("result: " + result + ", err_desc: " + hash["err_desc"]);
                return;
            }

            Hashtable data = hash["data"] as Hashtable;
            if (data == null)
                return;

            // A uid that does not parse leaves _userId at 0, as TryParse writes the default on
            // failure.
            uint.TryParse(data["uid"].ToString(), out _userId);
            _session = data["session"].ToString();

            RequestConnectLoginServer(LoginType.GarvoBex);
        };

        HttpManager.Request(Initiator.instance.signInUrl, form, ResponseHttpRequest);

        // The loading item shown here is hidden in ResponseLoginGameServer.
        LoadingManager.ShowLoadingItem();
    }

    /// <summary>
    /// Starts the login-server connection; the manager's Connect or ConnectFaild event then runs
    /// ResponseConnectLoginServer or ResponseConnectLoginServerFailed.
    /// </summary>
    public void RequestConnectLoginServer(LoginType loginType, ulong phoneNum = 0)
    {
        _loginType = loginType;
        if (phoneNum != 0)
        {
            _phoneNum = phoneNum;
        }

        SetSending(true);

        // A non-empty Initiator.loginServerIp takes precedence over serverIP and serverPort.
        if (Initiator.instance.loginServerIp != string.Empty)
        {
            LoginSocketManager.Connect(Initiator.instance.loginServerIp);
            Debug.Log("try connet loginServer ip: " + Initiator.instance.loginServerIp);
        }
        else
        {
            LoginSocketManager.Connect(Initiator.instance.serverIP, Initiator.instance.serverPort);
            Debug.Log("try connet loginServer ip: " + Initiator.instance.serverIP + " port: " + Initiator.instance.serverPort);
        }
		// ShowLoadingItem runs only when LoadingManager.pos is null; on the GarvoBex path it was
		// already called by RequestLoginGarvoBex.
		if(LoadingManager.pos == null)
        LoadingManager.ShowLoadingItem();
    }

    //接。。。
    private void ResponseConnectLoginServer(BaseEvent evt)
    {
        // NoSession logs in by device id; every other type, None included, goes through the
        // session check.
        if (_loginType == LoginType.NoSession)
        {
            RequestLoginLoginServer();
        }
        else
        {
            RequestCheckSession();
        }
    }

    //接。。。
    private void ResponseConnectLoginServerFailed(BaseEvent evt)
    {
        SetSending(false);
    }

    //发。。
    private void RequestCheckSession()
    {
        CSSessionLogin_0x0100 msg = new CSSessionLogin_0x0100();
        msg.account = _account;
        msg.session = _session;
        // Types other than Guest and GarvoBex leave source at the message's default.
        switch (_loginType)
        {
            case LoginType.Guest:
                msg.source = 0u;
                break;
            case LoginType.GarvoBex:
                msg.source = 1u;
                break;
        }
        msg.the_uid = _userId;
        msg.mac = _deviceId;


        LoginSocketManager.Send<CSSessionLogin_0x0100>(ProtoCMD.Cmd_CheckSession, msg);
        Debug.Log("connect loginServer success, try check session...mac:"+msg.mac);
    }

    private void ResponseCheckSession(object obj)
    {
        SCSessionLogin_0x0100 msg = obj as SCSessionLogin_0x0100;
        _userId = msg.user_id;
        Debug.Log("check session uid: " + _userId.ToString() + ", ret: " + msg.ret.ToString());

        // ret 0 moves on to fetching the game-server address; any other value ends the chain,
        // keeping the user id from this reply.
        if (msg.ret == 0)
        {
            //session success
            RequestGetGameServerIp();
        }
        else
        {
            SetSending(false);
        }
    }

    private void RequestLoginLoginServer()
    {
        CSLoginGetUserIDByDeviceNum_0x0201 msg = new CSLoginGetUserIDByDeviceNum_0x0201();
        msg.account = _deviceId;

        LoginSocketManager.Send<CSLoginGetUserIDByDeviceNum_0x0201>(ProtoCMD.Cmd_LoginLoginServer, msg);
        Debug.Log("connect loginServer success, try login...");
    }

    private void ResponseLoginLoginServer(object obj)
    {
        SCLoginGetUserIDByDeviceNum_0x0201 msg = obj as SCLoginGetUserIDByDeviceNum_0x0201;
        _userId = msg.userId;

        // flag 0 means the device id is already known; any other flag registers the device first
        // under the same id.
        if (msg.flag == 0)
        {
            RequestGetGameServerIp();
        }
        else
        {
            RequestRegisterLoginServer();
        }
    }

    private void RequestRegisterLoginServer()
    {
        CSRegisterDevice_0x0202 msg = new CSRegisterDevice_0x0202();
        msg.account = _deviceId;
        msg.phoneNum = _phoneNum;

        LoginSocketManager.Send<CSRegisterDevice_0x0202>(ProtoCMD.Cmd_RegisterLoginServer, msg);
        Debug.Log("account didn't exist, try register...");
    }

    private void ResponseRegisterLoginServer(object obj)
    {
        SCRegisterDevice_0x0202 msg = obj as SCRegisterDevice_0x0202;
        _userId = msg.userID;
        // A failed registration ends the chain; success joins the common path to the game-server
        // address.
        if (msg.flag == 0)
        {
            RequestGetGameServerIp();
        }
        else
        {
            SetSending(false);
            Debug.Log("flag is 1, register fail...");
        }
    }

    /// <summary>
    /// Shared last step of all three login-server paths; the request carries no fields.
    /// </summary>
    private void RequestGetGameServerIp()
    {
        CSGetTownServerInfo_0x0203 msg = new CSGetTownServerInfo_0x0203();

        LoginSocketManager.Send<CSGetTownServerInfo_0x0203>(ProtoCMD.Cmd_GetGameServerIp, msg);
        Debug.Log("login loginServer success, try get gameServer ip...");
    }

    //接。。
    private void ResponseGetGameServerIp(object obj)
    {
        SCGetTownServerInfo_0x0203 msg = obj as SCGetTownServerInfo_0x0203;
        RequestConnectGameServer(msg);
    }

    //发。。
    private void RequestConnectGameServer(SCGetTownServerInfo_0x0203 msg)
    {
        // The address from the reply is recorded even when an Initiator.gameServerIp override is
        // used for the actual connection.
        gameServerIp = msg.server_ip;

        if (Initiator.instance.gameServerIp != string.Empty)
        {
            SocketProtobufManager.Connect(Initiator.instance.gameServerIp);
            Debug.Log("try connet gameServer ip:" + Initiator.instance.gameServerIp);
        }
        else
        {
            SocketProtobufManager.Connect(msg.server_ip, (int)msg.server_port);
            Debug.LogFormat("try connet gameServer ip: {0}:{1}", msg.server_ip, msg.server_port.ToString());
        }

        // The login socket is closed once the game-server connection has been started.
        LoginSocketManager.Close(false);
    }

    //接。。。
    private void ResponseConnectGameServer(BaseEvent evt)
    {
        RequestLoginGameServer();
    }

    //接。。
    private void ResponseConnectGameServerFailed(BaseEvent evt)
    {
        SetSending(false);
    }

    //发。。
    private void RequestLoginGameServer()
    {
        // Game-server login sends the device id as account together with the user id obtained from
        // the login server.
        BattleClientProto.CSLogin_0x3000 msg = new BattleClientProto.CSLogin_0x3000();
        msg.account = _deviceId;
        msg.userID = _userId;

        SocketProtobufManager.Send<BattleClientProto.CSLogin_0x3000>(ProtoCMD.Cmd_LoginGameServer, msg);
        Debug.Log("connect gameServer success, try login...");
    }
 
    //接。。。
    private void ResponseLoginGameServer(object obj)
    {
        BattleClientProto.SCLogin_0x3000 msg = obj as BattleClientProto.SCLogin_0x3000;
        Debug.LogFormat("UserInfo: flag:{0},userId:{1},name:{2},charid:{3},gold:{4}", msg.flag, msg.userID, msg.name, msg.charid, msg.gold);

        // The learn-step listener is added only for flag 0, and ResponseLearnStep removes it after
        // its first message.
        if (msg.flag == 0)
        {
            Debug.Log("login success, enter game...");
            // The server sends the learn step right after a successful login.
            SocketProtobufManager.AddCmdListener<BattleClientProto.SCSetLearnStep_0x3147>(ProtoCMD.CLIENT_SET_LEARN_STEP, ResponseLearnStep);
        }

        // First login on this device: store the server login time and report a first-day login.
        if (!PlayerPrefs.HasKey("lastLoginTime"))
        {
            PlayerPrefs.SetString("lastLoginTime", msg.login_server_time.ToString());
            GameAnalysisMgr.Ins.AddAnalysis(GameAnalysisMgr.Ins.FIRST_DAY_LOGIN);
        }
        else if (!PlayerPrefs.HasKey("secondLoginReport"))
        {
            // Server seconds become clock time at UTC+8, so day boundaries are compared in that
            // zone. Example: a stored login at 23:30 and the current one at 00:10 the next day
            // differ by one date, so the second-day report is sent and flagged.
            System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddHours(8);
            System.DateTime loginTime = startTime.AddSeconds(msg.login_server_time);
            // lastLoginTime is written only on the first login, so this compares against that one;
            // a login two or more calendar days later does not report.
            System.DateTime lastLoginTime = startTime.AddSeconds(double.Parse(PlayerPrefs.GetString("lastLoginTime")));
            if ((loginTime.Date - lastLoginTime.Date).Days == 1)
            {
                PlayerPrefs.SetInt("secondLoginReport", 1);
                GameAnalysisMgr.Ins.AddAnalysis(GameAnalysisMgr.Ins.SECOND_DAY_LOGIN);
            }
        }
        
        // Dispatched whatever the flag is; UserModel.OnLoginSuccessTownServer checks the flag
        // itself.
        DispatchEvent("loginSuccess_TownServer", msg);
        SetSending(false);

        LoadingManager.Hide();
    }

    //接。。 登录后的新手引导步骤：引导从这里开始
    private void ResponseLearnStep(object obj)
    {
        // Unsubscribes first, so only the first learn-step message after login starts the
        // tutorial; later ones reach TutorialModel's own listener.
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_SET_LEARN_STEP, ResponseLearnStep);
        BattleClientProto.SCSetLearnStep_0x3147 msg = obj as BattleClientProto.SCSetLearnStep_0x3147;
        TutorialModel.Ins.Init((int)msg.step);
    }

	//Register New Character
	public void RequestRegisterGameServer(string name, uint charid)
	{
        // Uses the _userId set during login, so it only makes sense after the login-server steps;
        // the reply handler only logs.
        BattleClientProto.CSRegister_0x3001 msg = new BattleClientProto.CSRegister_0x3001();
	    msg.userid = _userId;
	    msg.name = name;
	    msg.charid = charid;

		SocketProtobufManager.Send<BattleClientProto.CSRegister_0x3001>(ProtoCMD.Cmd_RegisterGameServer, msg);
	    Debug.Log("user isn't register, try register...");
	}

	private void ResponseRegisterGameServer(object obj)
	{
		BattleClientProto.SCRegister_0x3001 msg = obj as BattleClientProto.SCRegister_0x3001;
        Debug.Log("register gameServer success, enter game...");
	}

	#endregion

	#region event

    /// <summary>
    /// Both socket managers raise the same "Connect" and "ConnectFaild" names, so each handler is
    /// bound to its own manager here.
    /// </summary>
    private void AddEventListener()
    {
        LoginSocketManager.AddEventListener("Connect", ResponseConnectLoginServer);
        LoginSocketManager.AddEventListener("ConnectFaild", ResponseConnectLoginServerFailed);

        LoginSocketManager.AddCmdListener<SCSessionLogin_0x0100>(ProtoCMD.Cmd_CheckSession, ResponseCheckSession);
        LoginSocketManager.AddCmdListener<SCLoginGetUserIDByDeviceNum_0x0201>(ProtoCMD.Cmd_LoginLoginServer, ResponseLoginLoginServer);
        LoginSocketManager.AddCmdListener<SCRegisterDevice_0x0202>(ProtoCMD.Cmd_RegisterLoginServer, ResponseRegisterLoginServer);
        LoginSocketManager.AddCmdListener<SCGetTownServerInfo_0x0203>(ProtoCMD.Cmd_GetGameServerIp, ResponseGetGameServerIp);

        SocketProtobufManager.AddEventListener("Connect", ResponseConnectGameServer);
        SocketProtobufManager.AddEventListener("ConnectFaild", ResponseConnectGameServerFailed);

        SocketProtobufManager.AddCmdListener<BattleClientProto.SCLogin_0x3000>(ProtoCMD.Cmd_LoginGameServer, ResponseLoginGameServer);
        SocketProtobufManager.AddCmdListener<BattleClientProto.SCRegister_0x3001>(ProtoCMD.Cmd_RegisterGameServer, ResponseRegisterGameServer);
    }

    private void RemoveEventListener()
    {
        LoginSocketManager.RemoveEventListener("Connect", ResponseConnectLoginServer);
        LoginSocketManager.RemoveEventListener("ConnectFaild", ResponseConnectLoginServerFailed);

        LoginSocketManager.RemoveCmdListener(ProtoCMD.Cmd_CheckSession, ResponseCheckSession);
        LoginSocketManager.RemoveCmdListener(ProtoCMD.Cmd_LoginLoginServer, ResponseLoginLoginServer);
        LoginSocketManager.RemoveCmdListener(ProtoCMD.Cmd_RegisterLoginServer, ResponseRegisterLoginServer);
        LoginSocketManager.RemoveCmdListener(ProtoCMD.Cmd_GetGameServerIp, ResponseGetGameServerIp);

        SocketProtobufManager.RemoveEventListener("Connect", ResponseConnectGameServer);
        SocketProtobufManager.RemoveEventListener("ConnectFaild", ResponseConnectGameServerFailed);

        SocketProtobufManager.RemoveCmdListener(ProtoCMD.Cmd_LoginGameServer, ResponseLoginGameServer);
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.Cmd_RegisterGameServer, ResponseRegisterGameServer);
        // Also removes the learn-step listener, which is added only after a successful game-server
        // login and may still be pending.
        SocketProtobufManager.RemoveCmdListener(ProtoCMD.CLIENT_SET_LEARN_STEP, ResponseLearnStep);
    }

    #endregion

    #region property

    public bool isSending
    {
        get { return _isSending; }
    }

    public uint userId
    {
        get { return _userId; }
    }

    /// <summary>
    /// Set from the server reply in RequestConnectGameServer; null until then.
    /// </summary>
    public string gameServerIp
    {
        get;
        private set;
    }

    #endregion
}
