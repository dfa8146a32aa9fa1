using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>D6, D7 and BatchDownloader's error path, against the stand-in HTTP server on a free port.</summary>
public class DownloadTests : EngineTest
{
    readonly string m_Files;
    readonly GameServerHost m_Server;

    public DownloadTests()
    {
        m_Files = Path.Combine(DataDir, "server");
        Directory.CreateDirectory(m_Files);
        m_Server = GameServerHost.Start(m_Files);
    }

    public override void Dispose()
    {
        m_Server.Dispose();
        base.Dispose();
    }

    /// <summary>Puts a file on the server; returns its line for a files list ("path|md5|size").</summary>
    string Serve(string folder, string rel, string text)
    {
        string path = Path.Combine(m_Files, folder, rel);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        return rel + "|" + Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant() + "|" + bytes.Length + "\n";
    }

    /// <summary>Starts the scene with its url setting pointed at the server's folder, and runs it to its end.</summary>
    void Run(string scene, string folder)
    {
        lock (Debug.Lines) Debug.Lines.Clear();
        SceneManager.LoadNow(scene);
        MonoBehaviour demo = GameObject.Find("/" + scene).GetComponent<MonoBehaviour>();
        demo.GetType().GetField("url", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(demo, m_Server.Http.Url + folder + "/");
        Assert.True(EngineLoop.RunUntil(() => Logged("update finish") || Logged("error")));
    }

    [Fact]
    public void FilesUpdaterFetchesOnlyChangedFilesAndDeletesDroppedOnes()
    {
        string dir = Application.persistentDataPath + "/";
        Directory.CreateDirectory(dir + "docs");
        File.WriteAllText(dir + "a.txt", "same");
        File.WriteAllText(dir + "docs/b.txt", "old b");
        File.WriteAllText(dir + "gone.txt", "dropped");
        File.WriteAllText(dir + "persistentversion.md5", "1");
        File.WriteAllText(dir + "persistentfiles.md5", "a.txt|0|4\ndocs/b.txt|0|5\ngone.txt|0|7\n");
        // Version 2 keeps a.txt, changes docs/b.txt and drops gone.txt.
        Serve("lua", "persistentversion.md5", "2");
        File.WriteAllText(Path.Combine(m_Files, "lua", "persistentfiles.md5"), Serve("lua", "a.txt", "same") + Serve("lua", "docs/b.txt", "new b"));

        Run("FilesUpdater", "lua");
        Assert.True(Logged("download b.txt"));
        Assert.False(Logged("download a.txt"));
        Assert.Equal("new b", File.ReadAllText(dir + "docs/b.txt"));
        Assert.False(File.Exists(dir + "gone.txt"));
        Assert.Equal("2", File.ReadAllText(dir + "persistentversion.md5"));

        // A short line in a newer list ends the check with its error, and the scene goes on to its end,
        // leaving the local files and version as they were.
        Serve("lua", "persistentversion.md5", "3");
        Serve("lua", "persistentfiles.md5", "a.txt|x\n");
        Run("FilesUpdater", "lua");
        Assert.True(Logged("check error"));
        Assert.True(Logged("update finish"));
        Assert.Equal("new b", File.ReadAllText(dir + "docs/b.txt"));
        Assert.Equal("2", File.ReadAllText(dir + "persistentversion.md5"));
    }

    [Fact]
    public void VersionUpgraderFetchesTheNewerZips()
    {
        string one = Serve("test", "1.zip", "one"), two = Serve("test", "2.zip", "two");
        // A version list line is "version|md5|size"; the file name comes from the version.
        Serve("test", "UpgradeVer", "1" + one.Substring(5) + "2" + two.Substring(5));

        Run("VersionUpgrader", "test");
        Assert.True(Logged("download 1.zip"));
        Assert.True(Logged("update finish"));
        Assert.Equal("two", File.ReadAllText(Application.persistentDataPath + "/Windows/2.zip"));

        // A short line in the list ends the check with its error, and the scene goes on to its end.
        Serve("test", "UpgradeVer", "3|x\n");
        Run("VersionUpgrader", "test");
        Assert.True(Logged("check error"));
        Assert.True(Logged("update finish"));
    }
}
