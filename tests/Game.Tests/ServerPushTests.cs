using System.IO;
using BattleClientProto;
using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>G3 and G9 through GameModel and RegisterPanel: the name entry, error texts, the server's pictures in the
/// album's profiles, and collecting beans. Game.Tests.csproj leaves it out until those two build.</summary>
public class ServerPushTests : ServerTest
{
    const string Pop = "/UIStage/Canvas(Clone)/TopLayer/PopItem(Clone)";
    const string Register = "/UIStage/Canvas(Clone)/RegisterPanel(Clone)/";

    [Fact]
    public void RegisterPanelSendsATypedOrRandomName()
    {
        StartWithServer();
        Account known = LoginKnownDevice();
        ModuleManager.Show(ModuleType.REGISTER_PANEL);
        InputField field = GameObject.Find(Register + "InputFieldName").GetComponent<InputField>();
        UIActions.Click(GameObject.Find(Register + "RandomNameBtn"));
        Assert.Contains(NameConfig.GetDef().keyArr1, key => field.text.StartsWith(LanguageConfig.GetText(key)));

        // A blank name is not sent; a long one is cut to 14 characters.
        UIActions.Type(field.gameObject, "   ");
        UIActions.Click(GameObject.Find(Register + "YesBtn"));
        UIActions.Type(field.gameObject, "Pimpernel Smith-Jones");
        Assert.Equal("Pimpernel Smit", field.text);
        UIActions.Click(GameObject.Find(Register + "YesBtn"));
        Until(() => m_Flags.Count == 2);
        Assert.Equal(("Pimpernel Smit", 9001u), (ServerAccount(known.UserId).Name, ServerAccount(known.UserId).CharId));
        Assert.Equal("Pimpernel Smit", UserModel.Ins.name);
    }

    [Fact]
    public void AnErrorCodeFrom171UpPopsUpItsText()
    {
        StartWithServer();
        Account known = LoginKnownDevice();
        Assert.True(m_Host.Game.PushError(known.UserId, 5, ProtoCMD.CLIENT_UPDATE_ITEM));
        Until(() => Logged("dwErrorCode:5"));
        Assert.Null(GameObject.Find(Pop));

        Assert.True(m_Host.Game.PushError(known.UserId, TownServer.ErrorNotEnoughItems, ProtoCMD.CLIENT_UPDATE_ITEM));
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
        PixelUtil.DeleteProfile(1);
        int arrived = 0;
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
        Assert.NotNull(LoadingManager.pos);
        Until(() => collected);
        Assert.Null(LoadingManager.pos);
        Until(() => UserModel.Ins.score == 0);
        Assert.Equal(45u, ServerAccount(known.UserId).Gold);
    }
}
