using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BattleClientProto;
using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>G2, G3, G9: logins through the stand-in servers (in-process, on free ports) as the login screen asks for
/// them, the account sign-in, a push, and the socket's framing.</summary>
public class LoginTests : ServerTest
{
    /// <summary>A login without a character (flag 1) registers one with a random name, as the name entry does.</summary>
    void RegisterWhenAsked()
    {
        LoginModel.Ins.AddEventListener("loginSuccess_TownServer", e =>
        {
            if (((SCLogin_0x3000)e.EventObj).flag != 0) LoginModel.Ins.RequestRegisterGameServer(GeneralUtils.RandomPlayerName(), 9001);
        });
    }

    [Fact]
    public void GuestLoginOfANewDeviceRegistersTheNameOfTheNameEntry()
    {
        StartWithServer();

        // No character yet (flag 1): the name entry opens with a random name; its button draws another.
        OpenTheNameEntryOnTheLoginScreen();
        Assert.Equal(new uint[] { 1 }, m_Flags);
        InputField field = GameObject.Find(Register + "InputFieldName").GetComponent<InputField>();
        Assert.Contains(NameConfig.GetDef().keyArr1, key => field.text.StartsWith(LanguageConfig.GetText(key)));
        UIActions.Click(GameObject.Find(Register + "RandomNameBtn"));
        Assert.Contains(NameConfig.GetDef().keyArr1, key => field.text.StartsWith(LanguageConfig.GetText(key)));

        // A blank name is not sent; a long one is cut to 14 characters, registered, and logged in again (flag 0).
        UIActions.Type(field.gameObject, "   ");
        UIActions.Click(GameObject.Find(Register + "YesBtn"));
        Assert.False(LoginModel.Ins.isSending);
        UIActions.Type(field.gameObject, "Pimpernel Smith-Jones");
        Assert.Equal("Pimpernel Smit", field.text);
        UIActions.Click(GameObject.Find(Register + "YesBtn"));
        Until(() => m_Flags.Count == 2);
        Assert.Equal(new uint[] { 1, 0 }, m_Flags);
        Account account = ServerAccount(LoginModel.Ins.userId);
        Assert.Equal(("device-0001", "Pimpernel Smit", 9001u), (account.Device, account.Name, account.CharId));
        Assert.Equal((account.UserId, account.Name, 100, 5u), (UserModel.Ins.userId, UserModel.Ins.name, UserModel.Ins.gold, UserModel.Ins.score));
        Assert.False(LoginModel.Ins.isSending);
    }

    [Fact]
    public void AKnownDeviceLogsInWithoutRegisteringAndGetsItsBeanCount()
    {
        StartWithServer();
        LoginKnownDevice();
        EngineLoop.RunFrames(10);
        Assert.Equal(new uint[] { 0 }, m_Flags);
        Assert.Equal(("Mia", 40), (UserModel.Ins.name, UserModel.Ins.gold));

        bool told = false;
        UserModel.Ins.AddEventListener(UserEvent.USER_MOLEORECHANGED, e => told = true);
        Assert.True(m_Host.Game.PushBeans(UserModel.Ins.userId, 9));
        Until(() => told);
        Assert.Equal(9u, UserModel.Ins.score);
    }

    [Fact]
    public void AccountSignInLogsInWithItsSession()
    {
        StartWithServer();
        RegisterWhenAsked();
        uint userId = m_Host.AddSignInAccount("alice", "secret");

        // A wrong password: the sign-in page's error is logged and nothing connects.
        LoginModel.Ins.RequestLoginGarvoBex("alice", "wrong", "");
        Until(() => Logged("err_desc: wrong account or password"));
        Assert.Empty(m_Flags);

        LoginModel.Ins.RequestLoginGarvoBex("alice", "secret", "");
        Until(() => m_Flags.Count == 2);
        Assert.Equal(userId, UserModel.Ins.userId);
        Assert.Equal(ServerAccount(userId).Name, UserModel.Ins.name);
    }

    [Fact]
    public void TheGameSocketCutsFramesHoweverTheyArrive()
    {
        StartGame();
        bool failed = false;
        SocketProtobufManager.AddEventListener("ConnectFaild", e => failed = true);
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        SocketProtobufManager.Connect("127.0.0.1", closedPort);
        Until(() => failed);

        List<object> got = new List<object>();
        SocketProtobufManager.AddCmdListener<SCSyncMoleDou_0x3146>(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, got.Add);
        SocketProtobufManager.AddCmdListener<SCHelpGoHome_0x3320>(ProtoCMD.CLIENT_HELP_GO_HOME, got.Add);
        listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        SocketProtobufManager.Connect("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        Task<TcpClient> accept = listener.AcceptTcpClientAsync();
        Assert.True(accept.Wait(5000));
        using (TcpClient server = accept.Result)
        {
            byte[] first = ProtocolTests.Frame(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, 0, ProtocolTests.Body(new SCSyncMoleDou_0x3146 { count = 7 }));
            server.GetStream().Write(first, 0, 3);
            Thread.Sleep(20);
            EngineLoop.RunFrames(3);
            Assert.Empty(got);

            // The rest of it, a frame with only a command id (an empty message) and one more, in one write.
            byte[] rest = first.Skip(3)
                .Concat(ProtocolTests.Frame(ProtoCMD.CLIENT_HELP_GO_HOME, 0, new byte[0]))
                .Concat(ProtocolTests.Frame(ProtoCMD.CLIENT_SYNC_MOLE_DOU_CMD, 0, ProtocolTests.Body(new SCSyncMoleDou_0x3146 { count = 8 })))
                .ToArray();
            server.GetStream().Write(rest, 0, rest.Length);
            Until(() => got.Count == 3);
        }
        listener.Stop();
        Assert.Equal(7u, ((SCSyncMoleDou_0x3146)got[0]).count);
        Assert.IsType<SCHelpGoHome_0x3320>(got[1]);
        Assert.Equal(8u, ((SCSyncMoleDou_0x3146)got[2]).count);
    }
}
