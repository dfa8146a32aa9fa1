using System;
using System.IO;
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
