using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>D4, D5, D8-D10 and D12 through their scene views, driven as the Player drives them.</summary>
public class OtherDemoTests : EngineTest
{
    static void Click(string path)
    {
        Assert.True(UIActions.Click(GameObject.Find(path)));
        EngineLoop.Step();
    }

    static int LogCount(string part)
    {
        lock (Debug.Lines) return Debug.Lines.FindAll(l => l.Contains(part)).Count;
    }

    static string GridLabels()
    {
        Text[] texts = GameObject.Find("/Canvas/Grid/Scroll/Viewport/Content").GetComponentsInChildren<Text>();
        return string.Join(" ", Array.ConvertAll(texts, t => t.text));
    }

    [Fact]
    public void IconGridFiltersSortsTapsAndScrolls()
    {
        StartScene("IconScrollView");
        Assert.Null(GameObject.Find("/Canvas/Grid/Template"));
        Assert.StartsWith("0 1 2 3 4 5", GridLabels());

        // Odd keeps 15 of the 30 icons; 5 blank padding icons fill the grid up to its minimum of 20.
        Click("/Canvas/Odd");
        Assert.Equal("1 3 5 7 9 11 13 15 17 19 21 23 25 27 29", GridLabels());
        Assert.Equal(20, GameObject.Find("/Canvas/Grid/Scroll/Viewport/Content").GetComponentsInChildren<TelriLin.UnityComponents.ComIcon>().Length);

        Click("/Canvas/HexDesc");
        Assert.StartsWith("000000000000001d 000000000000001b", GridLabels());

        // A tap logs its icon once, however often the grid was rebuilt.
        Click("/Canvas/Grid/Scroll/Viewport/Content/T_2");
        Assert.Equal(1, LogCount("click "));
        Assert.True(Logged("click 27"));

        // Dragging up scrolls by whole rows of 5.
        Click("/Canvas/All");
        Click("/Canvas/DecAsc");
        Input.SetMousePosition(new Vector3(640, 350));
        Input.SetMouseButton(0, true);
        for (int y = 380; y <= 500; y += 40) { EngineLoop.Step(); Input.SetMousePosition(new Vector3(640, y)); }
        Input.SetMouseButton(0, false);
        EngineLoop.RunFrames(30);
        Assert.StartsWith("10 11 12", GridLabels());
    }

    [Fact]
    public void ParabolaPathStopsOnTheFloor()
    {
        StartScene("Parabola");
        // Thrown up at 45 degrees from (0, 1, 0), the path rises, falls and ends where it meets the floor's top.
        Assert.Equal(new Vector3(0, 1, 0), GL.Vertices[0]);
        Assert.True(GL.Vertices.Exists(p => p.y > 1.3f));
        Vector3 last = GL.Vertices[GL.Vertices.Count - 1];
        Assert.Equal(0f, last.y, 3);
        Assert.InRange(last.z, 2.5f, 3.5f);
        Assert.True(GL.Vertices.Count < 51);
    }

    [Fact]
    public void PlatformerWalksFlipsAndFalls()
    {
        StartScene("Platformer2D", 1);
        Transform hero = GameObject.Find("/Hero").transform;
        // maxSpeed 5 at 0.02 s a frame: 0.1 a step, applied at the next frame's physics step.
        Input.SetAxis("Horizontal", 1);
        EngineLoop.RunFrames(10);
        Assert.Equal(0.9f, hero.position.x, 3);
        Assert.Equal(1f, hero.localScale.x);
        Input.SetAxis("Horizontal", -1);
        EngineLoop.RunFrames(5);
        Assert.Equal(-1f, hero.localScale.x);
        Assert.Equal(0.6f, hero.position.x, 3);
        Assert.True(hero.position.y < 0);
    }

    [Fact]
    public void PlatformerLandsAndClimbsTheLadderOntoTheLedge()
    {
        StartScene("Platformer2D", 40);
        Transform hero = GameObject.Find("/Hero").transform;
        TelriLin.UnityComponents.PlatformerCharacter2D character = hero.GetComponent<TelriLin.UnityComponents.PlatformerCharacter2D>();
        // The 2-high body stands on the floor (top -2); walking left, the ledge's side stops it where the ladder is.
        Assert.Equal(-1f, hero.position.y, 3);
        Input.SetAxis("Horizontal", -1);
        EngineLoop.RunFrames(25);
        Assert.Equal(-1.5f, hero.position.x, 3);
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 1);
        EngineLoop.RunFrames(5);
        Assert.True(character.climbingLadder);
        Assert.Equal(-2f, hero.position.x, 3);
        // Past the ladder's top it stands on the ledge (top -1.4), though Vertical stays 1.
        EngineLoop.RunFrames(20);
        Assert.False(character.climbingLadder);
        Assert.True(character.onPlatform);
        Assert.Equal(-0.4f, hero.position.y, 3);
    }

    [Fact]
    public void CarDrivesTurnsBrakesAndBacksUp()
    {
        StartScene("SimpleCar", 1);
        Transform car = GameObject.Find("/Car").transform;
        Rigidbody body = car.GetComponent<Rigidbody>();
        Input.SetAxis("Vertical", 1);
        EngineLoop.RunFrames(50);
        Assert.Equal(5f, body.velocity.z, 2);
        Assert.Equal(0f, car.eulerAngles.y);
        Input.SetAxis("Horizontal", 1);
        EngineLoop.RunFrames(20);
        Assert.True(car.eulerAngles.y > 10 && car.position.x > 0);
        // Pulling back brakes to a stop, then backs up.
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", -1);
        EngineLoop.RunFrames(20);
        Assert.True(Vector3.Dot(body.velocity, car.forward) > 0);
        EngineLoop.RunFrames(40);
        Assert.True(Vector3.Dot(body.velocity, car.forward) < 0);
    }

    [Fact]
    public void LuaRunsLocalScriptsAndRefusesUnsignedFiles()
    {
        StartScene("Lua");
        Assert.True(Logged("LUA: Formula ready"));
        Assert.True(Logged("lua init finish"));
        Assert.NotNull(Lua.Formula);

        // From disk, a script must carry a signature that checks with the key in Lua.cs.
        EngineLoop.Reset();
        lock (Debug.Lines) Debug.Lines.Clear();
        System.IO.Directory.CreateDirectory(LuaGlobal.LuaPath);
        System.IO.File.WriteAllText(LuaGlobal.LuaPath + "Formula.lua", new string('-', 128) + "\nFormula = {}\nprint('unsigned ran')\n");
        LuaGlobal.UseLocalLua = false;
        try { StartScene("Lua"); }
        finally { LuaGlobal.UseLocalLua = true; }
        Assert.True(Logged("lua require Formula"));
        Assert.True(Logged("Formula.lua has invalid signature"));
        Assert.False(Logged("unsigned ran"));
        Assert.False(Logged("lua init finish"));
    }

    [Fact]
    public void BundleComesFromTheHigherVersion()
    {
        string shipped = Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "AssetBundles");
        string streaming = Application.streamingAssetsPath + "/AssetBundles/";
        string persistent = Application.persistentDataPath + "/AssetBundles/";
        Directory.CreateDirectory(streaming);
        Directory.CreateDirectory(persistent);
        foreach (string f in Directory.GetFiles(shipped)) File.Copy(f, streaming + Path.GetFileName(f));
        // No update yet: the shipped cube, with each component its view names.
        StartScene("AssetBundle", 5);
        Assert.True(Logged("sVer 1 pVer 0"));
        Assert.NotNull(GameObject.Find("/Cube(Clone)").GetComponent<BoxCollider>());

        // An update in persistent data: version 2, whose cube has a child.
        File.Copy(streaming + "AssetBundles", persistent + "AssetBundles");
        File.WriteAllText(persistent + "ABVer", "2");
        using (ZipArchive zip = ZipFile.Open(persistent + "cube", ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(zip.CreateEntry("Cube.view").Open())) w.Write("Updated  BoxCollider\n");

        StartScene("AssetBundle", 5);
        Assert.True(Logged("sVer 1 pVer 2"));
        Assert.NotNull(GameObject.Find("/Cube(Clone)/Updated"));
    }
}
