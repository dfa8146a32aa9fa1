/*
 * Drives server pushes and requests through GameModel against the in-process server. It checks
 * which error codes pop up a message and how the server's pictures merge with local album
 * profiles. It also checks that collecting beans moves them into gold on the server. Each test
 * waits with Until, because the answers arrive asynchronously over the socket.
 */
using System.IO;
using BattleClientProto;
using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>G9 through GameModel: error texts, the server's pictures in the album's profiles, and collecting
/// beans.</summary>
public class ServerPushTests : ServerTest
{
    const string Pop = "/UIStage/Canvas(Clone)/TopLayer/PopItem(Clone)";

    [Fact]
    public void AnErrorCodeFrom171UpPopsUpItsText()
    {
        StartWithServer();
        Account known = LoginKnownDevice();
        // Code 5 is expected only in the log, with no popup; the next push uses 171, which does
        // raise one.
        Assert.True(m_Host.Game.PushError(known.UserId, 5, ProtoCMD.CLIENT_UPDATE_ITEM));
        Until(() => Logged("dwErrorCode:5"));
        Assert.Null(GameObject.Find(Pop));

        Assert.True(m_Host.Game.PushError(known.UserId, 171, ProtoCMD.CLIENT_UPDATE_ITEM));
        Until(() => GameObject.Find(Pop) != null);
        Assert.Equal(LanguageConfig.GetText("UI_Error171"), GameObject.Find(Pop + "/Msg").GetComponent<Text>().text);
        Assert.True(GameObject.Find(Pop + "/Cancel").activeSelf);
        UIActions.Click(GameObject.Find(Pop + "/OK"));
        EngineLoop.RunFrames(2);
        Assert.Null(GameObject.Find(Pop));
    }

    [Fact]
    public void TheServersPicturesBecomeAlbumProfiles()
    {
        StartWithServer();
        // Deleting the profile first means that only the login's picture push can recreate it.
        PixelUtil.DeleteProfile(1);
        int arrived = 0;
        // arrived counts the picture pushes, so each Until waits for exactly one more reply.
        SocketProtobufManager.AddCmdListener<SCAddPictuer_0x3136>(ProtoCMD.CLIENT_ADD_PICTURE, o => arrived++);
        LoginKnownDevice();
        Until(() => arrived == 1);
        Assert.Equal(PixelProfile.State.Initial, PixelUtil.GetProfile(1).state);
        Assert.True(File.Exists(PixelUtil.PixelPath + PixelUtil.PixelProfileName));

        // Painting started on this device is kept; a picture finished on the server is finished here.
        PixelUtil.ModifyProfile(1, 1, PixelProfile.State.Doing);
        GameModel.Ins.RequestAllPicture();
        Until(() => arrived == 2);
        Assert.Equal(PixelProfile.State.Doing, PixelUtil.GetProfile(1).state);
        GameModel.Ins.RequestFinishPicture(1);
        GameModel.Ins.RequestAllPicture();
        Until(() => arrived == 3);
        Assert.Equal(PixelProfile.State.Finish, PixelUtil.GetProfile(1).state);
    }

    [Fact]
    public void CollectingBeansTurnsThemIntoGoldAndHidesTheSpinner()
    {
        StartWithServer();
        Account known = LoginKnownDevice();
        bool collected = false;
        GameModel.Ins.AddEventListener("notifyColletMoleDou", e => collected = true);
        GameModel.Ins.RequestColletMoleDou();
        // LoadingManager.pos stays set while the request is pending and is cleared by the reply.
        Assert.NotNull(LoadingManager.pos);
        Until(() => collected);
        Assert.Null(LoadingManager.pos);
        Until(() => UserModel.Ins.score == 0);
        // LoginKnownDevice set the account's gold to 40, so 45 shows that the collected beans were
        // added on the server.
        Assert.Equal(45u, ServerAccount(known.UserId).Gold);
    }
}
