using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Libra.Runtime.Tutorial;
using Libra.Runtime.MVC.General;
using UnityEngine;

/// <summary>
/// Starts the colouring game's Main scene as a fresh program does. Its tables parse once a process
/// into static dictionaries (a second parse throws), so those are emptied first, and the loading
/// panel is made anew. The sockets are statics too: they close and drop their listeners, and the
/// models their own (a scene's panels destroyed with the old world never removed theirs), so each
/// listens once. The device's language is Chinese unless a test
/// names another.
/// </summary>
public abstract class GameTest : EngineTest
{
    protected void StartGame(int frames = 40, SystemLanguage language = SystemLanguage.ChineseSimplified, bool restart = false)
    {
        Application.systemLanguage = language;
        foreach (Type t in new[] { typeof(InitialText), typeof(LanguageConfig), typeof(SoundConfig), typeof(UnitConfig), typeof(PostcardConfig) })
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                (f.GetValue(null) as IDictionary)?.Clear();
        // The picture store too; its folder is fixed at first use, so a fresh install empties it (a restart keeps it).
        foreach (FieldInfo f in typeof(PixelUtil).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            f.FieldType.GetMethod("Clear")?.Invoke(f.GetValue(null), null);
        if (!restart && Directory.Exists(PixelUtil.PixelPath)) Directory.Delete(PixelUtil.PixelPath, true);
        // A fresh program has no UI root: no fade or loading tips of an earlier world for scene modules to wait on.
        foreach (FieldInfo f in typeof(UIRootScript).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            f.SetValue(null, null);
        // A run stopped mid-boot leaves the stage switch listening to the loading panel.
        typeof(SceneLoadingPanel).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        LoginSocketManager.Close(true);
        SocketProtobufManager.Close(true);
        foreach (EventDispatcher model in new EventDispatcher[] { LoginModel.Ins, UserModel.Ins, GameModel.Ins, MoleModel.Ins })
            model.RemoveAllEventListender();
        // The tutorials a login adds wait in TutorialManager's statics; the other jobs' tests skip them.
        foreach (FieldInfo f in typeof(TutorialManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            (f.GetValue(null) as IList)?.Clear();
        Initiator.SkipTutorial = true;
        StartScene("Main", frames);
    }
}
