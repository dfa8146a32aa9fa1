using System.IO;
using Libra.Runtime.ECS;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// G4, G5, G6: the album, painting picture 1 (8x8, colours 1-3, see its rows below) with the mouse as the Player
/// types it, Game Over, and continue or restart, after a login that records the server's picture 1 and the bag.
/// </summary>
public class PaintingTests : ServerTest
{
    const string UI = "/UIStage/Canvas(Clone)/";
    const string HUD = UI + "GamePlayPanel(Clone)/";
    const string Album = UI + "AlbumPanel(Clone)/";

    // Picture 1, top row first: the target brush of each cell ('.' none).
    static readonly string[] Rows = { ".11..11.", "12211221", "12222221", "12222221", ".122221.", "..1221..", "...11...", "...33..." };
    static int Target(int x, int y) { char c = Rows[7 - y][x]; return c == '.' ? 0 : c - '0'; }

    void LoginAndOpenAlbum(bool open = true)
    {
        StartWithServer();
        LoginKnownDevice();
        Until(() => PixelUtil.ExistProfile(1) && GameModel.Ins.bagData.GetItemCount(ItemData.Bomb) == 3);
        if (open) OpenAlbum();
    }

    /// <summary>The album as Town opens it; a tap on the Gallery's first picture.</summary>
    static void OpenAlbum()
    {
        PixelRoot.GetInstance().ActivePanel(ModuleType.ALBUM_PANEL);
        EngineLoop.RunFrames(2);
    }

    /// <summary>A click, and the frames that a module opened by it takes to show its panel.</summary>
    static void Click(string path)
    {
        Assert.True(UIActions.Click(GameObject.Find(path)), path);
        EngineLoop.RunFrames(4);
    }

    static void TapGallery(int n = 1) { Click(Album + "GalleryPnl/Gallery/Content/T_" + n); }
    static void Brush(int n) { Click(HUD + "Img_ColorTools/ScrollRect/Viewport/Content/T_1/T_" + n); }

    /// <summary>Where the cell shows on the screen, through the board's camera.</summary>
    static Vector3 Cell(int x, int y)
    {
        Transform fg = GameObject.Find("/Painter(Clone)/FG").transform;
        Vector3 s = fg.localScale;
        Vector3 world = fg.position + new Vector3(s.x * ((x + 0.5f) / 8 - 0.5f), s.y * ((y + 0.5f) / 8 - 0.5f), 0);
        return GameObject.Find("/Painter(Clone)/Camera").GetComponent<Camera>().WorldToScreenPoint(world);
    }

    static void Down(int x, int y) { Input.SetMousePosition(Cell(x, y)); Input.SetMouseButton(0, true); EngineLoop.Step(); }
    static void Up() { Input.SetMouseButton(0, false); EngineLoop.RunFrames(2); }
    static void Tap(int x, int y) { Down(x, y); Up(); }

    static int Remain { get { return int.Parse(GameObject.Find(HUD + "Img_TotalFrame/Txt_GridCount").GetComponent<Text>().text.Split('：')[1]); } }
    static Texture2D Layer(string name) { return (Texture2D)GameObject.Find("/Painter(Clone)/" + name).GetComponent<MeshRenderer>().material.GetTexture("_MainTex"); }
    static Color Palette(int brush) { return PixelUtil.GetBaseData(1).colorList[brush - 1]; }
    uint ServerItem(int id) { lock (m_Host.Accounts) return ServerAccount(UserModel.Ins.userId).Items[(uint)id]; }

    [Fact]
    public void APictureIsPaintedToTheEndAndGameOverShowsIt()
    {
        LoginAndOpenAlbum();
        TapGallery();
        Assert.Equal(42, Remain);

        // With the highlight setting on (as it starts), the brush's cells are shaded.
        Brush(3);
        Assert.Equal(0.5, Layer("HighLight").GetPixel(4, 0).a, 2);
        Tap(3, 0);
        Tap(4, 0);
        Assert.Equal(40, Remain);
        Assert.Equal(Palette(3), Layer("FG").GetPixel(3, 0));

        // A wrong colour is shaded and counts nothing.
        Brush(1);
        Tap(2, 6);
        Assert.Equal(40, Remain);
        Color wrong = Layer("FG").GetPixel(2, 6);
        Assert.Equal(Palette(1).r, wrong.r, 2);
        Assert.Equal(0.5, wrong.a, 2);

        // A long press starts slide painting: the cells passed on the way down are painted.
        Down(0, 6);
        EngineLoop.RunFrames(25);
        Assert.True(GameObject.Find("/Painter(Clone)/Magnifier").activeSelf);
        Input.SetMousePosition(Cell(0, 4));
        EngineLoop.Step();
        Up();
        Assert.Equal(37, Remain);
        Assert.Null(GameObject.Find("/Painter(Clone)/Magnifier"));
        // The move also flicks the board, which the camera's bounds hold in place; the flick dies down first.
        EngineLoop.RunFrames(60);

        // Fill paints the tapped cell's connected colour, bomb all within its radius; each spends an item on the server.
        Click(HUD + "Img_Top/Btn_Fill");
        Assert.True(GameObject.Find(HUD + "Img_Top/Btn_Fill/Img_Select").activeSelf);
        Tap(2, 6);
        Assert.Equal(37 - 22, Remain);
        Assert.Equal("2", GameObject.Find(HUD + "Img_Top/Btn_Fill/Txt_Count").GetComponent<Text>().text);
        Until(() => ServerItem(ItemData.Fill) == 2);
        Click(HUD + "Img_Top/Btn_Bomb");
        Tap(1, 7);
        Until(() => ServerItem(ItemData.Bomb) == 2);

        // The last cell ends the picture: finished and saved, the server told, Game Over shows it.
        Until(() => GameObject.Find(UI + "GameOverPanel(Clone)") != null);
        Assert.Null(GameObject.Find("/Painter(Clone)"));
        Assert.Equal(PixelProfile.State.Finish, PixelUtil.GetProfile(1).state);
        Until(() => ServerAccount(UserModel.Ins.userId).Pictures[1] == 1);
        Texture2D pic = (Texture2D)GameObject.Find(UI + "GameOverPanel(Clone)/Frame/Pic").GetComponent<RawImage>().texture;
        Assert.Equal(Palette(2), pic.GetPixel(2, 6));
        Assert.True(File.Exists(PixelUtil.GetPNGFilePath(1)));

        // Share writes the screen to the data folder's Camera/ and hands it to ShareSDK, which answers; then it is gone.
        Click(UI + "GameOverPanel(Clone)/Btns/Btn_Share");
        Assert.True(Logged("\"imagePath\":\"" + DataDir.Replace('\\', '/') + "/Camera/mole"));
        Assert.True(Logged("share successfully"));
        Assert.Empty(Directory.GetFiles(Path.Combine(DataDir, "Camera")));

        // Save returns to the album: the picture is complete there and in My Works.
        Click(UI + "GameOverPanel(Clone)/Btns/Btn_Save");
        Assert.Null(GameObject.Find(UI + "GameOverPanel(Clone)"));
        Assert.Equal(Vector3.one, GameObject.Find(Album + "GalleryPnl/Gallery/Content/T_1/CompleteIcon").transform.localScale);
        Assert.True(GameObject.Find(Album + "MyWorksPnl/MyWorks/Content/T_1").activeSelf);
    }

    [Fact]
    public void ProgressSurvivesARestartAndTheOperationPanelContinuesOrRestarts()
    {
        LoginAndOpenAlbum();
        TapGallery();
        Brush(3);
        Tap(3, 0);
        Click(HUD + "Btn_Return");
        Assert.Null(GameObject.Find("/Painter(Clone)"));
        Assert.True(GameObject.Find(Album + "MyWorksPnl/MyWorks/Content/T_1").activeSelf);

        // After a restart (no login needed) the started picture opens the Operation panel; continue keeps the colours.
        EngineLoop.Reset();
        StartGame(restart: true);
        OpenAlbum();
        TapGallery();
        Click(UI + "OperationPanel(Clone)/Up/Operation1");
        Assert.Equal(41, Remain);
        Assert.Equal(Palette(3), Layer("FG").GetPixel(3, 0));

        // The cheat finishes it; continue then shows Game Over, restart a blank picture with all its cells to paint.
        Click(HUD + "Btn_Cheat");
        Click(UI + "GameOverPanel(Clone)/Btns/Btn_Save");
        TapGallery();
        Click(UI + "OperationPanel(Clone)/Up/Operation1");
        Assert.NotNull(GameObject.Find(UI + "GameOverPanel(Clone)"));
        Click(UI + "GameOverPanel(Clone)/Btns/Btn_Save");
        TapGallery();
        Click(UI + "OperationPanel(Clone)/Up/Operation2");
        Assert.Equal(42, Remain);
        Assert.Equal(0, Layer("FG").GetPixel(3, 0).a);
        Assert.Equal(PixelProfile.State.Initial, PixelUtil.GetProfile(1).state);
        Click(HUD + "Btn_Return");
        Assert.Null(GameObject.Find(Album + "MyWorksPnl/MyWorks/Content/T_1"));
    }

    [Fact]
    public void TheFiveSettingsChangeWhatPaintingDoesAndPersist()
    {
        LoginAndOpenAlbum();
        AudioSource music = GameObject.Find("/AudioSources/Source_0_0_101").GetComponent<AudioSource>();
        // Fill shading starts off, the others on: turn each the other way.
        Click(Album + "Detail/More");
        Click(Album + "More/Setting1/Off");
        for (int i = 2; i <= 5; i++) Click(Album + "More/Setting" + i + "/On");
        Assert.Equal("10000", string.Concat(System.Linq.Enumerable.Select(new[] { 1, 2, 3, 4, 5 }, i => PlayerPrefs.GetString("AlbumSetting" + i))));
        Assert.True(music.mute);
        // Help opens the guide; its last part's button closes it.
        Click(Album + "More/Setting6");
        Click(UI + "GuidePanel(Clone)/GuideBG/TopPanel/Mask/Grid/Part3/NextStep");
        Assert.Null(GameObject.Find(UI + "GuidePanel(Clone)"));

        Click(Album + "Detail/Gallery");
        TapGallery();
        Brush(1);
        Assert.Equal(0, Layer("HighLight").GetPixel(1, 7).a);
        int vibrated = Handheld.VibrateCount;
        Tap(1, 7);
        Assert.Equal(vibrated + 1, Handheld.VibrateCount);
        Tap(2, 6);
        Assert.Equal(vibrated + 1, Handheld.VibrateCount);
        // Without the magnifier a long press still slides; held still on a cell, it vibrates once, not each frame.
        Down(0, 6);
        EngineLoop.RunFrames(30);
        vibrated = Handheld.VibrateCount;
        EngineLoop.RunFrames(10);
        Assert.Equal(vibrated, Handheld.VibrateCount);
        Input.SetMousePosition(Cell(0, 5));
        EngineLoop.Step();
        Up();
        Assert.Null(GameObject.Find("/Painter(Clone)/Magnifier"));
        Assert.Equal(39, Remain);
        // A slide that crosses a row and a column in one move paints the cell between them, (1,3), too.
        EngineLoop.RunFrames(60);
        Down(0, 4);
        EngineLoop.RunFrames(30);
        Input.SetMousePosition(Cell(2, 3));
        EngineLoop.Step();
        Up();
        Assert.Equal(37, Remain);

        // The switches come back as they were left.
        EngineLoop.Reset();
        StartGame(restart: true);
        OpenAlbum();
        for (int i = 1; i <= 5; i++)
            Assert.Equal(i == 1 ? Vector3.one : Vector3.zero, GameObject.Find(Album + "More/Setting" + i + "/On").transform.localScale);
        Assert.True(GameObject.Find("/AudioSources/Source_0_0_101").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void ANewDevicesFirstLoginPlaysPictureOneOnceThenTown()
    {
        StartWithServer();
        LoginNewDeviceOnTheLoginScreen();
        Until(() => GameObject.Find("/Painter(Clone)") != null);
        EngineLoop.RunFrames(2);
        // The new character's items came before the login reply that opened the picture.
        Assert.Equal("3", GameObject.Find(HUD + "Img_Top/Btn_Fill/Txt_Count").GetComponent<Text>().text);
        Assert.Equal("3", GameObject.Find(HUD + "Img_Top/Btn_Bomb/Txt_Count").GetComponent<Text>().text);
        Brush(3);
        Tap(3, 0);
        Assert.Equal(41, Remain);
        Click(HUD + "Btn_Return");
        // It is profile 1's picture, as the album's: the started painting is kept.
        Assert.Equal(PixelProfile.State.Doing, PixelUtil.GetProfile(1).state);
        Until(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Town");
        EngineLoop.RunFrames(30);
        Assert.Null(GameObject.Find("/Painter(Clone)"));
    }
}
