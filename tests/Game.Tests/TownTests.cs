using System.Collections.Generic;
using System.Linq;
using GameServer;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>G7, G8, G9: Town and Home after a guest login, the collection, and the panels of the server's pushes.</summary>
public class TownTests : ServerTest
{
    const string UI = "/UIStage/Canvas(Clone)/";
    const string MainUI = UI + "MainPanel(Clone)/";
    Account m_Account;

    /// <summary>Logs the known device in (it owns the rare item 5001), then goes to Town as the login screen does.</summary>
    void EnterTown()
    {
        StartWithServer();
        m_Account = LoginKnownDevice(a => a.Items[5001] = 1);
        PixelRoot.GetInstance().GotoScene(SceneType.Town);
        Until(() => SceneHas<TownPanel>("Town"));
    }

    /// <summary>Whether the scene's root holds the panel its module adds once the level has loaded.</summary>
    static bool SceneHas<T>(string root) where T : Component
    {
        GameObject go = GameObject.Find(root);
        return go != null && go.GetComponent<T>() != null;
    }

    static void Click(string path)
    {
        Assert.True(UIActions.Click(GameObject.Find(path)), path);
        EngineLoop.Step();
    }

    /// <summary>Drags the pointer from the screen's middle by dx pixels, as the Player's down, move and up do.</summary>
    static void Drag(float dx)
    {
        Input.SetMousePosition(new Vector3(640, 360));
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMousePosition(new Vector3(640 + dx, 360));
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
    }

    static bool Shown(string path) { return GameObject.Find(path).transform.localScale != Vector3.zero; }

    static string TextOf(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    [Fact]
    public void TownShowsTheBeansOfItsScoreAndCollectsThemIntoGold()
    {
        EnterTown();
        string[] piles = { "Town/TownImage/Bean/Bean_1", "Town/TownImage/Bean/Bean_2", "Town/TownImage/Bean/Bean_3" };
        Assert.Equal(new[] { true, false, false }, piles.Select(Shown));
        Assert.False(Shown("Town/TownImage/Mail"));
        Assert.True(m_Host.Game.PushBeans(m_Account.UserId, 12));
        Until(() => Shown(piles[1]));
        Assert.Equal(new[] { false, true, false }, piles.Select(Shown));
        Assert.Equal("40", TextOf(MainUI + "Gold/Num"));

        Click("Town/TownImage/Bean");
        Transform gold = GameObject.Find(MainUI + "Gold").transform, star = gold.Find("UI_xingxing_tuowei");
        Until(() => star.gameObject.activeSelf);
        Until(() => !star.gameObject.activeSelf);
        // The star flew from the beans to the gold counter, which counts them in; the pile is gone.
        Assert.Equal(gold.position, star.position);
        Assert.Equal("52", TextOf(MainUI + "Gold/Num"));
        Until(() => !Shown("Town/TownImage/Bean"));
        Assert.Equal((52u, 0u), (ServerAccount(m_Account.UserId).Gold, ServerAccount(m_Account.UserId).Beans));
        Assert.Contains("sfx_201", AudioSource.Played);
    }

    [Fact]
    public void TownAndHomeLeadToEachOtherAndHomePlaysAPetAnimationOfItsUnit()
    {
        EnterTown();
        // The town drags sideways, a screen pixel a canvas unit, up to its edge.
        RectTransform town = GameObject.Find("Town/TownImage").GetComponent<RectTransform>();
        Drag(-200);
        Assert.Equal(-200, town.anchoredPosition.x);
        Drag(-1000);
        Assert.Equal(-640, town.anchoredPosition.x);
        Click("Town/TownImage/HomeBtn");
        Until(() => SceneHas<HomePanel>("Home"));
        Assert.Null(GameObject.Find("Town"));
        Assert.Equal("40", TextOf(MainUI + "Gold/Num"));

        // One of unit 1001's animations, the container placed where that animation wants it.
        Transform container = GameObject.Find("Home/HomeImage/ActorContainer").transform;
        Animator pet = container.Find("1001(Clone)").GetComponent<Animator>();
        UnitAniData ani = UnitConfig.GetAniData(1001).Single(a => pet.GetCurrentAnimatorStateInfo(0).IsName(a.aniName));
        Assert.Equal(new Vector3(ani.posX, ani.posY, 0), container.localPosition);

        Click("Home/HomeImage/TownBtn");
        Until(() => SceneHas<TownPanel>("Town"));
        Assert.Null(GameObject.Find("Home"));
        Assert.Equal(new[] { "sfx_209", "sfx_209" }, AudioSource.Played.Where(s => s == "sfx_209"));
    }

    [Fact]
    public void CollectionLeadsToThePokedexOfRareAndSpecialtyItemsWithTheOwnedOnesShownAndToTheAlbum()
    {
        EnterTown();
        Click(MainUI + "CollectBtn");
        Click(UI + "CollectPanel(Clone)/IllustratedBtn");
        const string Pokedex = UI + "PokedexPanel(Clone)/";
        // The rare tab first: its one item, 5001, is owned; the specialty 4001 is not.
        Assert.True(Shown(Pokedex + "RarePanel"));
        Assert.False(Shown(Pokedex + "SpecialtyPanel"));
        string rare = Pokedex + "RarePanel/Scroll View/Viewport/Content/T_1/", specialty = Pokedex + "SpecialtyPanel/Scroll View/Viewport/Content/T_1/";
        Assert.Equal((true, false), (Shown(rare + "Icon"), Shown(rare + "None")));
        Click(Pokedex + "TabControl/Specialty");
        Assert.True(Shown(Pokedex + "SpecialtyPanel"));
        Assert.Equal((false, true), (Shown(specialty + "Icon"), Shown(specialty + "None")));

        Click(Pokedex + "BackBtn");
        EngineLoop.Step();
        Assert.Null(GameObject.Find(Pokedex));
        Click(UI + "CollectPanel(Clone)/AlbumBtn");
        Assert.NotNull(GameObject.Find(UI + "AlbumPanel(Clone)/GalleryPnl"));
    }

    [Fact]
    public void PetStatesGiveTheirMessagesAndTheBoxOnlyWhileThePetIsHome()
    {
        EnterTown();
        const string Msg = UI + "MessagePanel(Clone)";
        string[] backs = { Msg + "/Bg_Green", Msg + "/Bg_Yellow", Msg + "/Bg_Pink" };
        Assert.True(Shown(MainUI + "BoxBtn"));
        foreach (var (state, back, text) in new[] { (1u, 0, "已经出去游玩了"), (3u, 2, "离家出走了"), (0u, 2, "旅游已经回来了") })
        {
            Assert.True(m_Host.Game.PushMoleState(m_Account.UserId, state));
            Until(() => GameObject.Find(Msg) != null);
            Assert.Equal(backs.Select((b, i) => i == back), backs.Select(Shown));
            Assert.Equal("Mole\n" + text, TextOf(Msg + "/Desc"));
            Assert.Equal(state == 0, Shown(MainUI + "BoxBtn"));
            // The town does not drag under the message; a tap anywhere closes it.
            Assert.False(Object.FindObjectOfType<HorizontalDragScript>().enabled);
            Click(Msg);
            Until(() => GameObject.Find(Msg) == null);
            Assert.True(Object.FindObjectOfType<HorizontalDragScript>().enabled);
        }
    }

    [Fact]
    public void ARewardPushPagesThroughItsItemsAndPicturesAndCountsThemOnTheBadges()
    {
        EnterTown();
        const string Reward = UI + "RewardPanel(Clone)/";
        Assert.True(m_Host.Game.PushReward(m_Account.UserId, new Dictionary<uint, uint> { { 5001, 2 }, { 7001, 1 } }, new uint[] { 1 }));
        Until(() => GameObject.Find(Reward + "CloseBtn") != null);
        EngineLoop.Step();
        // Page 0 holds the items with their counts, page 1 the picture; the arrows lead the way.
        string items = Reward + "Scroll View/Viewport/Content/Item_0/ItemView/Grid/", picture = Reward + "Scroll View/Viewport/Content/Item_1/PictureView";
        Assert.Equal(("×2", "×1"), (TextOf(items + "Item_0/Num"), TextOf(items + "Item_1/Num")));
        Assert.True(Shown(picture) && GameObject.Find(picture + "/Icon").GetComponent<RawImage>().texture != null);
        Assert.Equal((false, true), (Shown(Reward + "LeftArrowBtn"), Shown(Reward + "RightArrowBtn")));
        Click(Reward + "RightArrowBtn");
        EngineLoop.Step();
        Assert.Equal((true, false), (Shown(Reward + "LeftArrowBtn"), Shown(Reward + "RightArrowBtn")));
        Assert.Equal(1, GameObject.Find(Reward + "Scroll View").GetComponent<ScrollRect>().horizontalNormalizedPosition);
        Assert.Contains("sfx_208", AudioSource.Played);

        // Unseen pictures and items on the badges.
        Assert.True(Shown(MainUI + "CollectBtn/Prompt") && Shown(MainUI + "BagBtn/Prompt"));
        Assert.Equal(("1", "2"), (TextOf(MainUI + "CollectBtn/Prompt/NumTxt"), TextOf(MainUI + "BagBtn/Prompt/NumTxt")));
        Click(Reward + "CloseBtn");
        Until(() => GameObject.Find(Reward) == null);
    }
}
