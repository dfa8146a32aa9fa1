/*
 * Tests a trigger system whose scenes are built from a text view and run frame by frame, recording
 * what the triggers call back. The test class is itself the dialog and custom controller. Each
 * callback appends a line to a shared list, the query callback keeps its answer callback for the
 * test to call, and the custom check returns whatever result the test has set. Each test builds a
 * scene, steps the engine loop once, then activates triggers and checks object activity, group
 * toggles and the recorded calls.
 */
using System.Collections.Generic;
using System.IO;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

/// <summary>L7 TriggerSystem: the test is the caller that builds the triggers and hands in the controllers.</summary>
public class TriggerSystemTests : EngineTest, IDialogController, ICustomController
{
    /// <summary>
    /// Every controller callback appends a line here, so tests can compare the exact order in which
    /// commands reached the controllers.
    /// </summary>
    readonly List<string> m_Calls = new List<string>();
    /// <summary>
    /// Only PopQuery sets this; tests wait for it to become non-null, then call it with an answer
    /// index: 0 for the first answer, 1 for the second.
    /// </summary>
    UnityAction<int> m_Answer;
    /// <summary>
    /// Every check returns this value; the test switches it to Finish when it wants a waiting
    /// custom command to end.
    /// </summary>
    CustomResult m_Result = CustomResult.StillRunning;

    public void PopDialog(int dialogType, string text) { m_Calls.Add("dialog " + text); }
    public void PopQuery(int queryType, string text, List<string> answers, UnityAction<int> cb) { m_Calls.Add("query " + text + " " + string.Join("/", answers)); m_Answer = cb; }
    public bool IsDialogFinish() { return true; }
    /// <summary>
    /// With an empty string list the line keeps its trailing space, which is why the expected entry
    /// later is "custom 1 ".
    /// </summary>
    public void OnProcessCustomArgs(CustomArgs args) { m_Calls.Add("custom " + args.cumtomId + " " + string.Join(",", args.stringList)); }
    public CustomResult OnCheckCustomResult(CustomArgs args) { m_Calls.Add("check " + args.cumtomId); return m_Result; }

    public TriggerSystemTests()
    {
        // The trigger state is static and shared between tests, so each test instance starts by
        // clearing it with false.
        TriggerSystem.StopActiveAllTriggers(false);
    }

    GameObject m_Root;
    /// <summary>
    /// Find resolves paths under the root stored here, so Build must run before any Find.
    /// </summary>
    void Build(string view) { m_Root = ViewLoader.BuildScene(view, "Level"); }
    GameObject Find(string path) { return m_Root.transform.Find(path).gameObject; }

    [Fact]
    public void CommandsRunInOrderAndQueryAnswersBranch()
    {
        TelriLinTests.WithController(DataDir, "door", "state Shut\nstate Open\n", () =>
        {
            // Each line gives an object path, its components and their field values; an @ value
            // refers to another object in the same view by its path.
            Build(@"Lamp
Door  Animator m_Controller=res:door
Toggle  TriggerSystemGroupToggle
Toggle/G0  TriggerSystemGroup
Toggle/G1  TriggerSystemGroup
T  TriggerSystem acitveType=Manual runType=Loop
T/Off  CmdHandler  GameObjectActiveCmd objTarget=@Lamp active=false
T/Wait  CmdHandler  SleepCmd time=0.5
T/Anim  CmdHandler  PlayAnimationCmd animator=@Door animatorName=""Open""
T/Say  CmdHandler  PopDialogCmd textList=[""hi"";""bye""]
T/Ask  CmdHandler  PopQueryCmd text=""Go?""
T/Ask/A  QueryAnswer answerTxt=""skip"" cmd=@T/Group
T/Ask/B  QueryAnswer answerTxt=""stay""
T/Stay  CmdHandler  CustomCmd customId=8 stringList=[""x""]
T/Group  CmdHandler  TriggerGroupIndexCmd triggerSystemGroupToggle=@Toggle runningGroup=1
T/Until  CmdHandler  UntilCustomFinishCmd customId=9");
            TriggerSystem.SetupDialogController(this);
            TriggerSystem.SetupCustomController(this);
            // The single step applies the toggle's running group before any trigger starts, so G1
            // is already inactive.
            EngineLoop.Step();
            Assert.False(Find("Toggle/G1").activeSelf);

            TriggerSystem.ActiveAllManualTypeTrigger();
            // After three frames the lamp is off, but the 0.5 second sleep still holds back the
            // later commands, so no callback has arrived yet.
            EngineLoop.RunFrames(3);
            Assert.False(Find("Lamp").activeSelf);
            Assert.Empty(m_Calls);   // still sleeping
            Assert.True(EngineLoop.RunUntil(() => m_Answer != null, 40));
            Assert.True(Find("Door").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Open"));
            Assert.Equal(new[] { "dialog hi", "dialog bye", "query Go? skip/stay" }, m_Calls);

            // "skip" jumps over the custom command to the group switch.
            m_Answer(0);
            // Answer 0 is "skip", whose cmd points at T/Group, so the group switch runs and
            // CustomCmd 8 is passed over.
            EngineLoop.RunFrames(3);
            Assert.True(Find("Toggle/G1").activeSelf);
            Assert.False(Find("Toggle/G0").activeSelf);
            Assert.DoesNotContain("custom 8 x", m_Calls);
            // "check 9" shows that the command after the group switch is now asking the custom
            // controller for a result.
            Assert.Contains("check 9", m_Calls);

            // The Loop trigger can run again once the custom task finishes; "stay" goes on in order.
            m_Result = CustomResult.Finish;
            // Once the check returns Finish, the waiting command ends, and the Loop trigger can be
            // activated again.
            EngineLoop.RunFrames(4);
            m_Calls.Clear(); m_Answer = null;
            Find("T").GetComponent<TriggerSystem>().ActiveTrigger();
            Assert.True(EngineLoop.RunUntil(() => m_Answer != null, 60));
            m_Answer(1);
            EngineLoop.RunFrames(3);
            // The order is "dialog hi", "dialog bye", the query, and then CustomCmd, because
            // "stay" continues in order; so the custom call is index 3.
            Assert.Equal("custom 8 x", m_Calls[3]);
        });
    }

    [Fact]
    public void EndStatesFollowTheRunType()
    {
        Build(@"Once  TriggerSystem acitveType=Manual runType=Once
Once/Go  CmdHandler  CustomCmd customId=1
Cut  TriggerSystem acitveType=Manual runType=Once
Cut/Stop  CmdHandler  InterruptCmd
Cut/Never  CmdHandler  CustomCmd customId=2
Quit  TriggerSystem acitveType=Manual runType=Once
Quit/Stop  CmdHandler  ExitCmd
Quit/Never  CmdHandler  CustomCmd customId=3
Box  TriggerSystemGroupToggle
Box/G  TriggerSystemGroup
Box/G/Last  TriggerSystem acitveType=Manual stopGroupToggleWhenFinish=true
Box/G/Last/Block  CmdHandler  SetOtherTriggersCmd stopActive=true");
        TriggerSystem.SetupCustomController(this);
        EngineLoop.Step();
        TriggerSystem.ActiveAllManualTypeTrigger();
        EngineLoop.RunFrames(3);

        // Cut and Quit stop before their CustomCmd, so only the Once trigger reaches the
        // controller.
        Assert.Equal(new[] { "custom 1 " }, m_Calls);
        Assert.False(Find("Once").activeSelf);
        // Interrupt skips the end state, Exit applies it.
        Assert.True(Find("Cut").activeSelf);
        Assert.False(Find("Quit").activeSelf);
        // stopGroupToggleWhenFinish marks the toggle as stopped when Last ends, and the toggle's
        // group is deactivated.
        Assert.True(Find("Box").GetComponent<TriggerSystemGroupToggle>().stopRunning);
        Assert.False(Find("Box/G").activeSelf);

        // SetOtherTriggers stopped every trigger from starting.
        Find("Cut").GetComponent<TriggerSystem>().ActiveTrigger();
        EngineLoop.RunFrames(3);
        Assert.Single(m_Calls);
        // Clears the static stop so that it does not carry over into later tests.
        TriggerSystem.StopActiveAllTriggers(false);
    }

    [Fact]
    public void GroupTogglesAreSavedAndRestored()
    {
        Build(@"Stage  TriggerSystemGroupToggle
Stage/A  TriggerSystemGroup
Stage/A/T1  TriggerSystem
Stage/A/T2  TriggerSystem
Stage/B  TriggerSystemGroup");
        EngineLoop.Step();
        TriggerSystemGroupToggle toggle = Find("Stage").GetComponent<TriggerSystemGroupToggle>();
        // Index 1 selects group B; the next step applies the choice.
        toggle.runningGroup = 1;
        EngineLoop.Step();
        Assert.True(Find("Stage/B").activeSelf);

        MemoryStream ms = new MemoryStream();
        BinaryWriter bw = new BinaryWriter(ms);
        // The records are written while B is running; the changes that follow make the restore
        // observable.
        foreach (TriggerSystemGroupToggle.ToggleRecord r in TriggerSystemGroupToggle.GetToggle()) r.Write(bw);
        toggle.runningGroup = 0;
        toggle.stopRunning = true;
        EngineLoop.Step();

        ms.Position = 0;
        TriggerSystemGroupToggle.ToggleRecord read = new TriggerSystemGroupToggle.ToggleRecord();
        read.Read(new BinaryReader(ms));
        // SetToggle applies the record at once, without a step, so A is off and B is on again.
        TriggerSystemGroupToggle.SetToggle(new List<TriggerSystemGroupToggle.ToggleRecord> { read });
        Assert.Equal("Stage", read.name);
        Assert.False(Find("Stage/A").activeSelf);
        Assert.True(Find("Stage/B").activeSelf);

        // Enabling a group again puts its triggers back as they started.
        Find("Stage/A/T1").SetActive(false);
        // A record that carries only the name re-enables A, and T1, which the test had turned off,
        // becomes active again.
        TriggerSystemGroupToggle.SetToggle(new List<TriggerSystemGroupToggle.ToggleRecord> { new TriggerSystemGroupToggle.ToggleRecord { name = "Stage" } });
        Assert.True(Find("Stage/A/T1").activeSelf);
    }

    [Fact]
    public void SettingTheCommandTypeAddsThatCommand()
    {
        Build(@"T  TriggerSystem acitveType=Manual
T/H  CmdHandler  CustomCmd
T/H/Old");
        CmdHandler handler = Find("T/H").GetComponent<CmdHandler>();
        // Setting the type replaces cmd with a new SleepCmd and removes the handler's child
        // objects, such as Old.
        handler.cmdType = CmdType.Sleep;
        Assert.IsType<SleepCmd>(handler.cmd);
        Assert.Equal(CmdType.Sleep, handler.cmdType);
        Assert.Equal(0, handler.transform.childCount);

        // The new command runs: the sleep ends after its time.
        EngineLoop.Step();
        Find("T").GetComponent<TriggerSystem>().ActiveTrigger();
        // The handler runs only once its trigger is activated after a step; the new sleep must set
        // finish within 10 frames.
        Assert.True(EngineLoop.RunUntil(() => handler.cmd.finish, 10));
    }
}
