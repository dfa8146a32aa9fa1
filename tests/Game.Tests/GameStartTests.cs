using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>G1 and G11: the game starts from Main to the Login screen, with its tables, texts and sounds.</summary>
public class GameStartTests : GameTest
{
    const string Login = "/UIStage/Canvas(Clone)/LoginPanel(Clone)";

    static string TextOf(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    [Fact]
    public void MainBootsToTheLoginScreen()
    {
        StartGame(2);
        // The boot sets up the SDKs through SDKManager.
        Assert.True(Logged("BuglyAgent.InitWithAppId"));
        Assert.True(Logged("Umeng.StartWithAppKeyAndChannelId"));
        // The loading panel covers the stage switch, titled from the start-up texts (system language Chinese).
        Assert.Equal("正在载入…", TextOf("/SceneLoadingPanel(Clone)/Title"));

        EngineLoop.RunFrames(40);
        Assert.Null(GameObject.Find("/SceneLoadingPanel(Clone)"));
        Assert.Equal("游客登录", TextOf(Login + "/LoginBtn/Text"));
        Assert.NotNull(GameObject.Find(Login + "/RK").GetComponent<Button>());
        Assert.NotNull(GameObject.Find(Login + "/Desc/DescBg/Close").GetComponent<Button>());

        // The stage's music, and the Game Over panel built ahead, which hides itself on its first frame.
        Assert.Contains("bgm_main", AudioSource.Played);
        Assert.True(ModuleManager.GetModule(ModuleType.GAMEOVER_PANEL).IsHide);
        Assert.Equal(new[] { "bgm_main", "sfx_206", "sfx_207" }, AudioSource.Played);

        // The spinner goes on the stage's top layer, which exists only once the stage has loaded.
        LoadingManager.ShowLoadingItem();
        Assert.NotNull(GameObject.Find("/UIStage/Canvas(Clone)/TopLayer/Loading(Clone)/Loading"));
    }

    [Fact]
    public void TheLoginTipShowsOnTheFirstStartOnly()
    {
        StartGame();
        Assert.Equal(Vector3.one, GameObject.Find(Login + "/RK/Saying/SayingImg").transform.localScale);
        EngineLoop.Reset();
        StartGame(restart: true);
        Assert.Equal(Vector3.zero, GameObject.Find(Login + "/RK/Saying/SayingImg").transform.localScale);
        UIActions.Click(GameObject.Find(Login + "/RK"));
        Assert.Equal(Vector3.one, GameObject.Find(Login + "/Desc").transform.localScale);
    }

    [Fact]
    public void MusicStartsMutedWhenTheSoundSettingIsOff()
    {
        PlayerPrefs.SetString("AlbumSetting3", "0");
        StartGame();
        AudioSource music = GameObject.Find("/AudioSources/Source_0_0_101").GetComponent<AudioSource>();
        Assert.True(music.mute && music.loop);

        GameSoundManager.Ins.OpenSound();
        Assert.False(music.mute);
    }

    [Fact]
    public void TextsFallBackToEnglish()
    {
        // No Russian texts in the tables: both fall back to English; an unknown key shows itself.
        StartGame(2, SystemLanguage.Russian);
        Assert.Equal("Loading…", TextOf("/SceneLoadingPanel(Clone)/Title"));
        Assert.Equal("You cannot invite yourself", LanguageConfig.GetText("UI_Error171"));
        Assert.Equal("UI_Error999", LanguageConfig.GetText("UI_Error999"));
    }

    [Fact]
    public void TablesReadBackTheirRows()
    {
        StartGame(2);
        SoundDef music = SoundConfig.GetDef(101);
        Assert.Equal("bgm_main", music.SoundResID);
        Assert.True(music.Loop > 0);
        Assert.Equal(0.6f, music.Volume);
        Assert.Equal("sfx_209", SoundConfig.GetDef(209).SoundResID);

        UnitAniData eat = UnitConfig.GetAniData(1001)[2];
        Assert.Equal(("Eat", -30, 0), (eat.aniName, eat.posX, eat.posY));

        Assert.Equal((int)ItemType.Prop, ItemConfig.GetDef(ItemData.Fill).ItemType);
        Assert.Equal(5001, Assert.Single(ItemConfig.rareList).ID);
        Assert.Equal(new[] { "UI_NameB1", "UI_NameB2", "UI_NameB3" }, NameConfig.GetDef().keyArr2);
        Assert.Equal(2, PostcardConfig.GetDef(2).ID);
        Assert.Equal(new[] { 1, 2, 3 }, PixelPicConfig.GetIDList());
    }
}
