using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine world with its own data folder.</summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string DataDir;

    protected EngineTest()
    {
        DataDir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DataDir);
        Application.DataRoot = DataDir;
        lock (Debug.Lines) Debug.Lines.Clear();
        EngineLoop.Reset();
        // The hosts that these classes' static constructors made live on, as those won't run again.
        foreach (string host in new[] { "Libra.Delay.k_CoroutineManager", "Libra.Looper.k_LooperManager", "Libra.Runtime.Tutorial.TutorialManager.k_Instance",
            "Libra.Extentsions.UnityWebRequestExtensionsExtensions.k_Process", "Libra.Extentsions.WWWExtensions.k_WWWScript" })
        {
            int dot = host.LastIndexOf('.');
            FieldInfo f = typeof(MainEntry).Assembly.GetType(host.Substring(0, dot)).GetField(host.Substring(dot + 1), BindingFlags.Static | BindingFlags.NonPublic);
            Component c = f.GetValue(null) as Component;
            if (c != null) EngineLoop.Adopt(c.gameObject);
        }
    }

    /// <summary>Starts a scene view as the Player does.</summary>
    protected void StartScene(string name, int frames = 2)
    {
        SceneManager.LoadScene(name);
        EngineLoop.RunFrames(frames);
    }

    protected static bool Logged(string part)
    {
        lock (Debug.Lines) return Debug.Lines.Exists(l => l.Contains(part));
    }

    public virtual void Dispose()
    {
        EngineLoop.Reset();
        try { Directory.Delete(DataDir, true); } catch (IOException) { }
    }
}
