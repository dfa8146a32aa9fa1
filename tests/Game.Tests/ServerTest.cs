using System;
using System.Collections.Generic;
using System.Threading;
using BattleClientProto;
using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Starts Main against the stand-in servers, started in-process on free ports, with Initiator pointed at them; the
/// flags of the login replies are kept in order. The tests log in through the models, standing in for the login
/// screen, so it is hidden (which drops its listener).
/// </summary>
public abstract class ServerTest : GameTest
{
    protected const string Register = "/UIStage/Canvas(Clone)/RegisterPanel(Clone)/";
    protected GameServerHost m_Host;
    protected readonly List<uint> m_Flags = new List<uint>();

    protected void StartWithServer()
    {
        m_Host = GameServerHost.Start(DataDir);
        StartGame();
        ModuleManager.Hide(ModuleType.LOGIN_PANEL);
        Initiator.instance.serverPort = m_Host.Login.Port;
        Initiator.instance.gameServerIp = "127.0.0.1:" + m_Host.Game.Port;
        Initiator.instance.signInUrl = m_Host.Http.Url + GameServerHost.SignInPath;
        LoginModel.Ins.AddEventListener("loginSuccess_TownServer", e => m_Flags.Add(((SCLogin_0x3000)e.EventObj).flag));
    }

    /// <summary>Runs frames, giving the servers real time to answer, until the condition holds.</summary>
    protected static void Until(Func<bool> condition)
    {
        Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return condition(); }, 3000));
    }

    /// <summary>Logs in the device as a guest, with a character already registered on the server (set up further
    /// by setup).</summary>
    protected Account LoginKnownDevice(Action<Account> setup = null)
    {
        Account known;
        lock (m_Host.Accounts)
        {
            known = m_Host.Accounts.AddDevice(SystemInfo.deviceUniqueIdentifier);
            known.Name = "Mia";
            known.Gold = 40;
            if (setup != null) setup(known);
        }
        LoginModel.Ins.RequestConnectLoginServer(LoginType.Guest);
        Until(() => m_Flags.Count == 1);
        return known;
    }

    /// <summary>A new device's guest login on the login screen, until the name entry opens.</summary>
    protected static void OpenTheNameEntryOnTheLoginScreen()
    {
        ModuleManager.Show(ModuleType.LOGIN_PANEL);
        Assert.True(UIActions.Click(GameObject.Find("/UIStage/Canvas(Clone)/LoginPanel(Clone)/LoginBtn")));
        Until(() => GameObject.Find(Register + "YesBtn") != null);
    }

    /// <summary>A new device's guest login on the login screen: the name entry opens, and its random name is confirmed.</summary>
    protected static void LoginNewDeviceOnTheLoginScreen()
    {
        OpenTheNameEntryOnTheLoginScreen();
        Assert.True(UIActions.Click(GameObject.Find(Register + "YesBtn")));
    }

    protected Account ServerAccount(uint userId)
    {
        lock (m_Host.Accounts) return m_Host.Accounts.Find(userId);
    }

    public override void Dispose()
    {
        base.Dispose();
        if (m_Host != null) m_Host.Dispose();
    }
}
