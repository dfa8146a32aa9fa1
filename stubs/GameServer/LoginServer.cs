// Stand-in for the game's login server (stubs/GameServer), as LoginModel talks to it:
//   0x0100 session check: source 1 (account sign-in) gives ret 0 and the_uid when session is the one the sign-in
//          page gave that user, else ret 1; source 0 (guest) gives ret 0 and the user of the device account mac,
//          made on first use;
//   0x0201 device login: flag 0 and the user id of a known device account, flag 1 for an unknown one;
//   0x0202 device register: makes the device account (or finds it), flag 0 and its user id;
//   0x0203 game server address: 127.0.0.1 and the game server's port.
using System.IO;
using battleloginproto;
using loginproto;
using ProtoBuf;

namespace GameServer
{
    public class LoginServer : FrameServer
    {
        readonly int m_GamePort;

        /// <summary>Listens on port (0: a free one); 0x0203 names the game server at gamePort.</summary>
        public LoginServer(AccountStore store, int port, int gamePort) : base(store, "login", port, CmdUtil.LOGIN_PACKAGE_SIZE_MIN)
        {
            m_GamePort = gamePort;
        }

        protected override void Handle(Connection c, int cmd, MemoryStream body)
        {
            switch (cmd)
            {
                case ProtoCMD.Cmd_CheckSession:
                {
                    CSSessionLogin_0x0100 msg = Serializer.Deserialize<CSSessionLogin_0x0100>(body);
                    SCSessionLogin_0x0100 ret = new SCSessionLogin_0x0100();
                    if (msg.source == 0) ret.user_id = Store.AddDevice(msg.mac).UserId;
                    else if (Store.CheckSession(msg.the_uid, msg.session)) ret.user_id = msg.the_uid;
                    else ret.ret = 1;
                    Tell("0x0100 source " + msg.source + " " + (msg.source == 0 ? msg.mac : msg.account) + ": ret " + ret.ret + " user " + ret.user_id);
                    c.Send(cmd, ret);
                    break;
                }
                case ProtoCMD.Cmd_LoginLoginServer:
                {
                    CSLoginGetUserIDByDeviceNum_0x0201 msg = Serializer.Deserialize<CSLoginGetUserIDByDeviceNum_0x0201>(body);
                    Account a = Store.FindDevice(msg.account);
                    SCLoginGetUserIDByDeviceNum_0x0201 ret = new SCLoginGetUserIDByDeviceNum_0x0201();
                    if (a != null) ret.userId = a.UserId;
                    else ret.flag = 1;
                    Tell("0x0201 " + msg.account + ": flag " + ret.flag + " user " + ret.userId);
                    c.Send(cmd, ret);
                    break;
                }
                case ProtoCMD.Cmd_RegisterLoginServer:
                {
                    CSRegisterDevice_0x0202 msg = Serializer.Deserialize<CSRegisterDevice_0x0202>(body);
                    SCRegisterDevice_0x0202 ret = new SCRegisterDevice_0x0202 { userID = Store.AddDevice(msg.account).UserId };
                    Tell("0x0202 " + msg.account + ": user " + ret.userID);
                    c.Send(cmd, ret);
                    break;
                }
                case ProtoCMD.Cmd_GetGameServerIp:
                    Tell("0x0203: 127.0.0.1:" + m_GamePort);
                    c.Send(cmd, new SCGetTownServerInfo_0x0203 { server_ip = "127.0.0.1", server_port = (uint)m_GamePort });
                    break;
                default:
                    Tell("unknown command 0x" + cmd.ToString("x4"));
                    break;
            }
        }
    }
}
