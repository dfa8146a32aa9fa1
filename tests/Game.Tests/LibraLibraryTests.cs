/*
 * Tests Libra library calls directly, building the views each call needs instead of running a
 * scene. MakeResources writes a test's view files into a Resources folder under DataDir and puts
 * that folder first in Resources.Roots, so these files are found before shipped ones with the same
 * path; Dispose takes it out again before the base cleanup. Each test then advances the frame loop
 * with EngineLoop.Step or RunFrames, feeds clicks and mouse input through UIActions and Input, and
 * asserts on the components, callbacks and files that result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Libra;
using Libra.Extentsions;
using Libra.Runtime.MVC.General;
using Libra.Util;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>L1 and L5: Libra library calls that no scene reaches, on views the tests make.</summary>
public class LibraLibraryTests : EngineTest
{
    /// <summary>
    /// Folder set by MakeResources and removed from Resources.Roots by Dispose; it stays null in
    /// tests that never call MakeResources.
    /// </summary>
    string m_Res;

    /// <summary>Writes files (path, text pairs) into a Resources folder searched before the shipped ones.</summary>
    void MakeResources(params string[] pathAndText)
    {
        // Arguments come in pairs, so the count must be even: each even index is a path relative
        // to this folder and the next one is that file's text.
        m_Res = Path.Combine(DataDir, "Resources");
        for (int i = 0; i < pathAndText.Length; i += 2)
        {
            string file = Path.Combine(m_Res, pathAndText[i]);
            // Creates nested folders such as PNGAtlas/PNGs before the write, which would otherwise
            // fail on a missing directory.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, pathAndText[i + 1]);
        }
        // Index 0 puts this folder ahead of every other root, so a file here wins over a shipped
        // file with the same relative path.
        Resources.Roots.Insert(0, m_Res);
    }

    /// <summary>
    /// Takes the test folder out of the shared root list before the base cleanup, so later tests do
    /// not search it.
    /// </summary>
    public override void Dispose()
    {
        Resources.Roots.Remove(m_Res);
        base.Dispose();
    }

    /// <summary>
    /// One-line view whose root SpriteRenderer takes its sprite from res:PNGAtlas/hero; the tests
    /// write it at PNGAtlas/PNGs/hero.view for the sprite named hero.
    /// </summary>
    const string HeroSprite = ". SpriteRenderer sprite=res:PNGAtlas/hero";

    [Fact]
    public void StoryDialogueTypesEachLineAndEnds()
    {
        // The root RectTransform carries UIDialogBox, and its fields point by @path to the Next,
        // Name, Text and Avatar children listed on the lines after it.
        MakeResources("DialogBox.view", ". RectTransform UIDialogBox m_BntNextDialog=@Next m_TxtName=@Name m_TxtDialog=@Text m_ImgAvatar=@Avatar\n"
            + "Next Image Button\nName Text\nText Text\nAvatar Image",
            "PNGAtlas/PNGs/hero.view", HeroSprite);
        StartScene("LibraDemo");
        // Two entries: the built one has avatar hero, name Alice and the lines "Hi" and a red
        // "Bye"; the appended one names Bob, has an empty Avatar block and says "Yo".
        string text = DialogData.BuildDialogStr("hero", "Alice", "Hi", "<color=#ff0000>Bye</color>")
            + "[Dialog][Avatar][/Avatar][Name]Bob[/Name][Content]Yo[/Content][/Dialog]";
        bool over = false;
        // The callback sets over when the dialogue module finishes, which the last asserts check.
        TestRoot.GetInstance().ActiveModule(new LIBUnityUIDialogModule("DialogBox", text, () => over = true));
        EngineLoop.RunFrames(15);
        const string box = "/UIRoot/UIs/DialogBox/";
        Text name = GameObject.Find(box + "Name").GetComponent<Text>(), line = GameObject.Find(box + "Text").GetComponent<Text>();
        Assert.Equal("Alice", name.text);
        Assert.Equal("Hi", line.text);
        Assert.Equal("hero", GameObject.Find(box + "Avatar").GetComponent<Image>().sprite.texture.name);

        // A coloured run is typed a character at a time and always closed.
        UIActions.Click(GameObject.Find(box + "Next"));
        // Keeps each distinct text the line passes through, starting from its state right after
        // the tap.
        List<string> shown = new List<string> { line.text };
        for (int i = 0; i < 25; i++)
        {
            EngineLoop.Step();
            if (shown[shown.Count - 1] != line.text) shown.Add(line.text);
        }
        // The colour tags stay balanced at every step: first the empty run, then one more letter
        // each time, so three letters give four texts.
        Assert.Equal(new[] { "<color=#ff0000></color>", "<color=#ff0000>B</color>", "<color=#ff0000>By</color>", "<color=#ff0000>Bye</color>" }, shown);

        // A tap while typing shows the whole line; the last tap ends the dialogue.
        UIActions.Click(GameObject.Find(box + "Next"));
        EngineLoop.Step();
        Assert.Equal("Bob", name.text);
        Assert.Null(GameObject.Find(box + "Avatar"));
        UIActions.Click(GameObject.Find(box + "Next"));
        // This tap comes while "Yo" is still being typed, so six frames are enough for the whole
        // line to show.
        EngineLoop.RunFrames(6);
        Assert.Equal("Yo", line.text);
        UIActions.Click(GameObject.Find(box + "Next"));
        EngineLoop.RunFrames(2);
        Assert.True(over);
        Assert.Null(GameObject.Find("/UIRoot/UIs/DialogBox"));
    }

    [Fact]
    public void ConstantPngCacheKeepsSpritesUntilCleared()
    {
        // The constant list names hero, which has a view, and gone, which has none.
        MakeResources("PNGAtlas/PNGs/hero.view", HeroSprite,
            "PNGAtlas/ConstantPNGContainer.view", ". ConstantPNG imageNameList=[\"hero\";\"gone\"]");
        PNGs.PNGCacheLoader loader = PNGs.CreateConstantPNGCache();
        // Still 0 before the first LoadNext; it reaches 1 once both names have been tried, the one
        // with no view included.
        Assert.Equal(0f, loader.percent);
        while (loader.HasNext()) loader.LoadNext();
        Assert.Equal(1f, loader.percent);

        // Cached sprites are found without their view; others are not.
        File.Delete(Path.Combine(m_Res, "PNGAtlas/PNGs/hero.view"));
        Assert.Equal("hero", PNGs.LoadSprite("hero").texture.name);
        loader.ClearLoaded();
        Assert.Null(PNGs.LoadSprite("hero"));
    }

    [Fact]
    public void PanelManagerOpensOnePanelAtATime()
    {
        // The manager gets two child panels, each driven by the UIPanel animator controller.
        PanelManager manager = new GameObject("Panels").AddComponent<PanelManager>();
        Animator[] panels = new Animator[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject go = new GameObject("Panel" + i);
            go.transform.SetParent(manager.transform);
            panels[i] = go.AddComponent<Animator>();
            panels[i].runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animations/UIPanel");
        }
        manager.OpenPanel(panels[0]);
        EngineLoop.RunFrames(3);
        manager.OpenPanel(panels[1]);
        // Calls are ignored while the last panel closes.
        manager.CloseCurrent();
        EngineLoop.RunFrames(4);
        Assert.False(panels[0].gameObject.activeSelf);
        Assert.True(manager.IsOpen(panels[1]));

        // Closing the current panel returns to the one opened before it, and the closed panel ends
        // inactive.
        manager.CloseCurrent();
        EngineLoop.RunFrames(4);
        Assert.True(manager.IsOpen(panels[0]));
        Assert.False(panels[1].gameObject.activeSelf);
    }

    [Fact]
    public void DelaysAndLoopersRunOnTheFrameLoop()
    {
        int fired = 0;
        // At the 0.02 s frames the other tests assume, 0.1 s is five frames, which is why four
        // frames are too few and six are enough.
        Delay.Start(() => fired++, 0.1f);
        EngineLoop.RunFrames(4);
        Assert.Equal(0, fired);
        EngineLoop.RunFrames(2);
        Assert.Equal(1, fired);

        // Restarting a running delay counts its frames again; a stopped one never calls back.
        Delay delay = new Delay(() => fired += 10, 3);
        delay.StartDelay();
        EngineLoop.RunFrames(2);
        delay.StartDelay();
        EngineLoop.RunFrames(2);
        Assert.Equal(1, fired);
        EngineLoop.RunFrames(2);
        Assert.Equal(11, fired);
        Delay stopped = new Delay(() => fired += 100, 1);
        stopped.StartDelay();
        stopped.Stop();
        EngineLoop.RunFrames(3);
        Assert.Equal(11, fired);

        // A looper ends after its count or when its handler says stop.
        int counted = 0, untilFalse = 0, ended = 0;
        // Three calls with a count of 3, even though the handler keeps returning true; the end
        // callback then runs once.
        Looper.PlayLoop(() => { counted++; return true; }, 3, () => ended++);
        // The handler returns 1 < 2, which is true, then 2 < 2, which is false, so it stops after
        // two calls; ended counts the end of both loopers.
        Looper.PlayLoop(() => ++untilFalse < 2, () => ended++);
        EngineLoop.RunFrames(5);
        Assert.Equal(3, counted);
        Assert.Equal(2, untilFalse);
        Assert.Equal(2, ended);
    }

    [Fact]
    public void PooledObjectsComeBackInsteadOfBeingDestroyed()
    {
        // Pools one TestUI: a collected object is deactivated and kept, and the next construct
        // reactivates it rather than making a new one.
        ResourcesLoad.AddObjToPool("TestUI", 1);
        GameObject a = ResourcesLoad.ConstructObj("TestUI");
        ResourcesLoad.CollectObj(a);
        Assert.False(a.activeSelf);
        Assert.Same(a, ResourcesLoad.ConstructObj("TestUI"));
        Assert.True(a.activeSelf);
        // The pooled object is already out, so this construct makes a new one.
        GameObject b = ResourcesLoad.ConstructObj("TestUI");
        Assert.NotSame(a, b);
        ResourcesLoad.ClearPool();

        GameObject loose = ResourcesLoad.ConstructObj("TestUI");
        ResourcesLoad.CollectObj(loose);
        EngineLoop.Step();
        // ClearPool destroys the pooled objects; loose is collected after the clear and destroyed
        // too. One step lets the deferred destroys take effect, after which each reference
        // compares equal to null.
        Assert.True(a == null && b == null && loose == null);
        Assert.Null(ResourcesLoad.ConstructObj("NoSuchView"));
    }

    [Fact]
    public void FontsComeFromTextViews()
    {
        // Fonts.SetText takes the font from the Text on FontAtlas/Title.view.
        MakeResources("FontAtlas/Title.view", ". Text font=res:Fonts/Title");
        Text txt = new GameObject("t").AddComponent<Text>();
        Fonts.SetText(txt, "Title");
        Assert.Equal("Title", txt.font.name);
    }

    [Fact]
    public void TimeTasksRunOnceADayAtTheirMinute()
    {
        int runs = 0;
        // A task at 08:30, run at most once per day.
        TimeUtil.RegisterTimeTask(8, 30, () => runs++);
        // 6 May 2024 was a Monday. The stamps are in milliseconds, as the +1000, +60000 and
        // +86400000 steps show: one second, one minute and one day later.
        long monday = TimeUtil.DateTimeToStamp(new DateTime(2024, 5, 6, 8, 30, 0));
        TimeUtil.Update(monday, 0);
        TimeUtil.Update(monday + 1000, 0);
        TimeUtil.Update(monday + 60000, 0);
        // 08:30:00, 08:30:01 and 08:31:00 fall on the same day, so the task runs once.
        Assert.Equal(1, runs);
        TimeUtil.Update(monday + 86400000, 0);
        Assert.Equal(2, runs);
        TimeUtil.ClearTimeTask();

        // The offset shifts network time; a weekly refresh at 05:00 on Mondays comes a week later.
        TimeUtil.Update(monday, 8 * 3600 * 1000);
        Assert.Equal(16, TimeUtil.GetNetworkTime().Hour);
        DateTime lastRefresh = new DateTime(2024, 5, 6, 10, 0, 0);
        TimeUtil.Update(TimeUtil.DateTimeToStamp(new DateTime(2024, 5, 13, 4, 59, 0)), 0);
        // The last refresh was Monday 6 May at 10:00, with weekday 1 and hour 5, so the next
        // refresh is due on Monday 13 May at 05:00: one minute before that it is not due.
        Assert.False(TimeUtil.CheckRefreshTime(lastRefresh, 5, 1));
        TimeUtil.Update(TimeUtil.DateTimeToStamp(new DateTime(2024, 5, 13, 5, 0, 0)), 0);
        Assert.True(TimeUtil.CheckRefreshTime(lastRefresh, 5, 1));
        // With no weekday given the refresh comes two days later, from a Sunday as from any day.
        Assert.False(TimeUtil.CheckRefreshTime(new DateTime(2024, 5, 12, 10, 0, 0), 5));
        TimeUtil.Update(TimeUtil.DateTimeToStamp(new DateTime(2024, 5, 14, 5, 0, 0)), 0);
        Assert.True(TimeUtil.CheckRefreshTime(new DateTime(2024, 5, 12, 10, 0, 0), 5));

        // Before 10:00 is Ahead, 22:30 itself is still Busy, and 22:31 is Closed.
        BusinessHours hours = new BusinessHours("10:00-22:30");
        Assert.Equal(BusinessHours.HourType.Ahead, hours.GetHourType(9, 59));
        Assert.Equal(BusinessHours.HourType.Busy, hours.GetHourType(22, 30));
        Assert.Equal(BusinessHours.HourType.Closed, hours.GetHourType(22, 31));
    }

    [Fact]
    public void TabsAndSelectionsFollowClicks()
    {
        // Tab A is the default tab; each tab has an On marker and a panel. S1 and S2 are select
        // items that show an On marker and have no off markers.
        MakeResources("Tabs.view", ". UITabControl defaultTab=@A  UISelectDispatcher\n"
            + "A UITab onTransArr=[@A/On] panelTrans=@PanelA\nA/On\nB UITab onTransArr=[@B/On] panelTrans=@PanelB\nB/On\nPanelA\nPanelB\n"
            + "S1 UISelectBase OnTrans=[@S1/On] OffTrans=[]\nS1/On\nS2 UISelectBase OnTrans=[@S2/On] OffTrans=[]\nS2/On");
        GameObject root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Tabs"));
        Func<string, Transform> t = path => root.transform.Find(path);
        UITabControl tabs = root.GetComponent<UITabControl>();
        Assert.True(t("PanelA").IsActiveByScale() && !t("PanelB").IsActiveByScale());
        List<int> picked = new List<int>();
        tabs.selectHandler = tab => picked.Add(tab.index);
        UIActions.Click(t("B").gameObject);
        UIActions.Click(t("B").gameObject);
        Assert.True(t("B/On").IsActiveByScale() && !t("A/On").IsActiveByScale() && !t("PanelA").IsActiveByScale());
        tabs.isClickSwitch = false;
        UIActions.Click(t("A").gameObject);
        tabs.SelectTab(5);
        // Only the first click on B reaches the handler. The repeat click on the selected tab, the
        // click with isClickSwitch off and SelectTab(5), past the two tabs, add nothing.
        Assert.Equal(new[] { 1 }, picked);

        UISelectDispatcher dispatcher = root.GetComponent<UISelectDispatcher>();
        List<UISelectHandler> selected = new List<UISelectHandler>();
        dispatcher.SelectAction = selected.Add;
        UISelectBase s1 = t("S1").GetComponent<UISelectBase>(), s2 = t("S2").GetComponent<UISelectBase>();
        bool s2Enabled = true;
        // Enabled only while the predicate returns true; the flag is switched off further down.
        s2.Init("two", () => s2Enabled);
        // Each item reports to the dispatcher and starts unselected.
        foreach (UISelectBase s in new[] { s1, s2 }) { s.RegisterDispatcher(dispatcher); s.SetSelect(false); }
        UIActions.Click(s1.gameObject);
        UIActions.Click(s2.gameObject);
        UIActions.Click(s2.gameObject);
        Assert.True(s2.isSelect && !s1.isSelect && t("S2/On").IsActiveByScale() && !t("S1/On").IsActiveByScale());
        // A disabled item clears the selection when tapped.
        s2Enabled = false;
        UIActions.Click(s2.gameObject);
        // s1 and s2 come from the first two clicks; the repeat click on s2 adds nothing; the null
        // comes from the tap on the disabled item.
        Assert.Equal(new UISelectHandler[] { s1, s2, null }, selected);
        Assert.False(s2.isSelect);
    }

    [Fact]
    public void SmallUtilitiesComputeWhatTheyName()
    {
        // The standard MD5 of "abc", as lowercase hex.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Util.MD5("abc"));
        Assert.Equal(MD5Util.MD5("abc"), MD5Util.HashToMD5Hex("abc"));
        FileUtil.SavePersistentFile("a/b.bin", bw => bw.Write("abc"));
        Assert.Equal(MD5Util.MD5("\u0003abc"), MD5Util.MD5file(FileUtil.GetLocalPersistentDataPath() + "a/b.bin"));
        string read = null;
        Assert.True(FileUtil.LoadPersistentFile("a/b.bin", br => read = br.ReadString()));
        Assert.Equal("abc", read);
        // A missing file returns false.
        Assert.False(FileUtil.LoadPersistentFile("a/none.bin", br => { }));

        // Quadratic curve at t 0.5: 0.25 × (0,0,0) + 0.5 × (1,2,0) + 0.25 × (2,0,0) = (1,1,0).
        Assert.Equal(new Vector3(1, 1, 0), Bezier.BezierCurve(Vector3.zero, new Vector3(1, 2, 0), new Vector3(2, 0, 0), 0.5f));
        // Removing index 1 from [1,2,3] gives [1,3], and extending with 4 gives [1,3,4].
        Assert.Equal(new[] { 1, 3, 4 }, new[] { 1, 2, 3 }.RemoveAt(1).Extend(4));
        Assert.Equal('z', "中".Get1stCharCode());
        Transform tr = new GameObject("t").transform;
        tr.SetActiveByScale(true, 0.5f);
        Assert.Equal(Vector3.one * 0.5f, tr.localScale);

        // A press over an active UI graphic is not a game press.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<GraphicRaycaster>();
        Image image = new GameObject("Image").AddComponent<Image>();
        image.transform.SetParent(canvas.transform, false);
        image.rectTransform.sizeDelta = new Vector2(100, 100);
        Vector2 over = UIActions.ScreenPosition(image.gameObject);
        // At dx 0 the press is over the image; 300 is well beyond its 50 half-width. The step
        // after each release clears the down flags before the next press.
        foreach (float dx in new[] { 0f, 300f })
        {
            Input.SetMousePosition(new Vector3(over.x + dx, over.y));
            Input.SetMouseButton(0, true);
            Assert.Equal(dx > 0, InputUtil.GetMouseButtonDown(0));
            Input.SetMouseButton(0, false);
            EngineLoop.Step();
        }
    }
}
