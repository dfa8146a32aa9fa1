/*
 * Tests TelriLin Unity components one at a time, with each test acting as the caller. Each test
 * builds a small scene from a view text with ViewLoader.BuildScene and keeps its root in m_Root,
 * so Find can reach children by path. It then fills data, calls the component's methods or feeds
 * input, with Drag pressing and moving the mouse one frame per step, and EngineLoop advances the
 * frames. The class also implements ITapObjectListener, so the tap test can register the test
 * itself and read the tapped object from m_Tapped. WithController is static and takes the data
 * folder as an argument, so it needs no instance.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>L7 TelriLin components: each test is the caller that builds what the component asks for.</summary>
public class TelriLinTests : EngineTest, ITapObjectListener
{
    GameObject m_Root;
    /// <summary>
    /// Each view line names an object path, then its components with field values; @ points to
    /// another object and res: to a resource. The scene it builds is called Level.
    /// </summary>
    void Build(string view) { m_Root = ViewLoader.BuildScene(view, "Level"); }
    /// <summary>
    /// A path that is not found makes transform.Find return null, so this fails with a null
    /// reference rather than returning null.
    /// </summary>
    GameObject Find(string path) { return m_Root.transform.Find(path).gameObject; }

    /// <summary>Runs body while Resources finds a controller file of this text at res:name.</summary>
    internal static void WithController(string dataDir, string name, string text, System.Action body)
    {
        // The controller goes in a res folder under the data folder, named name.controller.
        string res = System.IO.Path.Combine(dataDir, "res");
        System.IO.Directory.CreateDirectory(res);
        System.IO.File.WriteAllText(System.IO.Path.Combine(res, name + ".controller"), text);
        // Added at the end of the roots; the finally removes it even when body fails an assertion.
        Resources.Roots.Add(res);
        try { body(); }
        finally { Resources.Roots.Remove(res); }
    }

    /// <summary>
    /// The press lands on the first step at from, and each later step moves by step; the button
    /// stays down afterwards, and callers release it themselves.
    /// </summary>
    static void Drag(Vector2 from, Vector2 step, int steps)
    {
        Input.SetMousePosition(from);
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        for (int i = 1; i <= steps; i++)
        {
            Input.SetMousePosition(from + step * i);
            EngineLoop.Step();
        }
    }

    [Fact]
    public void IconGridScrollingRotatesCells()
    {
        // The cell template starts hidden, as LayoutGroupUGUI.Awake leaves it.
        Build(@"Canvas  Canvas  GraphicRaycaster
Canvas/Grid  IconScrollRect m_ContentLayout=@Canvas/Grid/View/Content m_Viewport=@Canvas/Grid/View
Canvas/Grid  RectTransform sizeDelta=300,300
Canvas/Grid  ComIconLayoutGroup templeteItem=@Canvas/Cell itemParent=@Canvas/Grid/View/Content m_IconScrollRect=@Canvas/Grid
Canvas/Grid/View  Image  RectTransform anchorMin=0,0 anchorMax=1,1 sizeDelta=0,0
Canvas/Grid/View/Content  GridLayoutGroup constraint=FixedColumnCount constraintCount=3
Canvas/Grid/View/Content  RectTransform anchorMin=0.5,1 anchorMax=0.5,1 pivot=0.5,1 sizeDelta=300,400
Canvas/Row  IconScrollRect m_LayoutType=Horizontal m_ContentLayout=@Canvas/Row/View/Content m_Viewport=@Canvas/Row/View
Canvas/Row  RectTransform anchoredPosition=0,-250 sizeDelta=300,100
Canvas/Row  ComIconLayoutGroup templeteItem=@Canvas/Cell itemParent=@Canvas/Row/View/Content m_IconScrollRect=@Canvas/Row
Canvas/Row/View  Image  RectTransform anchorMin=0,0 anchorMax=1,1 sizeDelta=0,0
Canvas/Row/View/Content  GridLayoutGroup constraint=FixedRowCount constraintCount=1
Canvas/Row/View/Content  RectTransform anchorMin=0,0.5 anchorMax=0,0.5 pivot=0,0.5 sizeDelta=400,100
Canvas/Cell  GameObject active=false  ComIcon");
        // One frame lets the built components start before any data is given.
        EngineLoop.Step();
        List<IconView> views = new List<IconView>();
        for (int i = 0; i < 30; i++) views.Add(new IconView { obj = i });
        ComIconLayoutGroup grid = Find("Canvas/Grid").GetComponent<ComIconLayoutGroup>();
        grid.SetIconData(views);
        grid.Build();

        // One screen of 3 columns and 3 rows, plus a spare row.
        Transform content = Find("Canvas/Grid/View/Content").transform;
        Assert.Equal(12, content.childCount);
        GameObject first = content.GetChild(0).gameObject, fourth = content.GetChild(3).gameObject;
        Assert.Same(first, views[0].comIcon.gameObject);

        // Dragging up a row's height moves the first row's cells to the back, showing icons 12..14.
        Drag(new Vector2(640, 360), new Vector2(0, 20), 6);
        // 3 is the first icon of the second row, with three columns.
        Assert.Equal(3, grid.iconScrollRect.startIconIndex);
        Assert.Equal(12, content.childCount);
        Assert.Same(fourth, content.GetChild(0).gameObject);
        Assert.Same(fourth, views[3].comIcon.gameObject);
        Assert.Same(first, views[12].comIcon.gameObject);
        // The first row's cells now sit at 9 to 11, the last row, and cell 0 shows icon 12.
        Assert.Equal(9, first.transform.GetSiblingIndex());

        // In a row, dragging left a column's width shows the next column.
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
        ComIconLayoutGroup row = Find("Canvas/Row").GetComponent<ComIconLayoutGroup>();
        row.SetIconData(views);
        row.Build();
        // The 1280 by 720 screen has its centre at y 360; the row sits 250 lower, at 110, so the
        // drag starts on the row and moves 120 pixels left.
        Drag(new Vector2(640, 110), new Vector2(-20, 0), 6);
        // The row has one line of cells, so one column further on is icon 1.
        Assert.Equal(1, row.iconScrollRect.startIconIndex);
    }

    [Fact]
    public void LayoutGroupMakesAndClearsItems()
    {
        Build(@"Canvas  Canvas
Canvas/List  LayoutGroupUGUI templeteItem=@Canvas/Item itemParent=@Canvas/List/Content
Canvas/List/Content  VerticalLayoutGroup
Canvas/Item  Text  Transform localScale=0,0,0");
        LayoutGroupUGUI list = Find("Canvas/List").GetComponent<LayoutGroupUGUI>();
        // The template, which is active in the view, has been deactivated once the list starts.
        Assert.False(Find("Canvas/Item").activeSelf);

        GameObject a = list.CreateObject(), b = list.CreateObject(), c = list.CreateObject();
        // The second item made is named T_2, so the count starts at 1.
        Assert.Equal("T_2", b.name);
        Assert.True(b.activeSelf);
        // The template's zero scale is not carried over: made items get scale one.
        Assert.Equal(Vector3.one, b.transform.localScale);

        // Every item except b is destroyed, and the destruction takes effect on the next step.
        list.ClearAllObjects(b);
        EngineLoop.Step();
        Transform content = Find("Canvas/List/Content").transform;
        Assert.Equal(1, content.childCount);
        Assert.Same(b, content.GetChild(0).gameObject);

        list.SetLayoutGroupSize(400, 90);
        RectTransform rt = (RectTransform)content;
        Assert.Equal(new Vector2(400, 90), rt.sizeDelta);
        // The x position of 200 is half of the 400 width set above.
        Assert.Equal(200, rt.anchoredPosition.x);
        list.Reposition();
        Assert.Equal(Vector2.zero, rt.anchoredPosition);
    }

    [Fact]
    public void RichTextLaysOutTextImagesAndLinks()
    {
        Texture2D pic = new Texture2D(40, 30);
        string file = System.IO.Path.Combine(DataDir, "pic.png");
        System.IO.File.WriteAllBytes(file, pic.EncodeToPNG());
        Build(@"Canvas  Canvas  GraphicRaycaster
Canvas/Rich  RichText m_Horizontal=Left
Canvas/Rich  RectTransform sizeDelta=600,40");
        RichText rich = Find("Canvas/Rich").GetComponent<RichText>();
        string tapped = null;
        rich.onTapHyperlink = link => tapped = link;
        // Plain "Hi ", an image named star, a link "buy" carrying shop, then a raw image from the
        // file.
        rich.SetRichText("Hi [Img]star[/Img][Link=shop]buy[/Link][RawImg=file://" + file + "]pic[/RawImg]");

        Transform t = rich.transform;
        Assert.Equal("Text,Image,Text,RawImage", string.Join(",", System.Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => t.GetChild(i).name)));
        Assert.Equal("buy", t.GetChild(2).GetComponent<Text>().text);
        // Pieces sit side by side from the left edge: each starts where the one before ends.
        float right = -300;
        // Only the first three pieces are measured; the raw image's size is set when its texture
        // arrives.
        for (int i = 0; i < 3; i++)
        {
            RectTransform rt = (RectTransform)t.GetChild(i);
            Text text = rt.GetComponent<Text>();
            float w = text != null ? text.preferredWidth : rt.sizeDelta.x;
            Assert.Equal(right + w / 2, rt.anchoredPosition.x, 3);
            right += w;
        }

        Assert.True(UnityEngine.EventSystems.UIActions.Click(t.GetChild(2).gameObject));
        Assert.Equal("shop", tapped);
        // Plain text carries no link, so the click is not handled.
        Assert.False(UnityEngine.EventSystems.UIActions.Click(t.GetChild(0).gameObject));

        // The web image arrives later and takes its own size.
        RawImage raw = t.GetChild(3).GetComponent<RawImage>();
        // RunUntil steps up to 100 frames and returns true as soon as the texture is set.
        Assert.True(EngineLoop.RunUntil(() => raw.texture != null, 100));
        Assert.Equal("pic", raw.texture.name);
        Assert.Equal(new Vector2(40, 30), raw.rectTransform.sizeDelta);
    }

    [Fact]
    public void BodiesBounceOffOneLayerAndStopOnAnother()
    {
        // Floors on layer 8 (bounce) and layer 9 (stop), their tops at y = 0.
        Build(@"Bouncy  BoxCollider size=4,1,4
Bouncy  Transform localPosition=0,-0.5,0
Bouncy  GameObject layer=8
Sticky  BoxCollider size=4,1,4
Sticky  Transform localPosition=10,-0.5,0
Sticky  GameObject layer=9
Ball  Rigidbody m_UseGravity=false
Ball  Gravity3D bounciness=0.5 bounceMask=256 stopMask=512
Ball  Transform localPosition=0,1,0
Clay  Rigidbody m_UseGravity=false
Clay  Gravity3D bounciness=0.5 bounceMask=256 stopMask=512
Clay  Transform localPosition=10,1,0");
        // bounceMask 256 is 1 << 8 and stopMask 512 is 1 << 9, the two floors' layers. Unity
        // gravity is off, so only Gravity3D pulls the bodies.
        Rigidbody ball = Find("Ball").GetComponent<Rigidbody>(), clay = Find("Clay").GetComponent<Rigidbody>();
        Assert.True(EngineLoop.RunUntil(() => ball.velocity.y > 0, 60));
        Assert.InRange(ball.velocity.y, 2, 2.5f);   // half of the ~4.4 it fell at
        EngineLoop.RunFrames(20);
        // Clay lands on the layer 9 floor, whose top is at y 0, and stays there with no velocity.
        Assert.Equal(0, clay.transform.position.y, 3);
        Assert.Equal(Vector3.zero, clay.velocity);

        // The simulated path bounces up off layer 8 and ends on layer 9.
        var up = TelriLin.UnityUtil.ParabolaSimulater.Simulate(new Vector3(-1, 1, 0), Vector3.right, 1, -9.8f, 3, 0.02f, 0.5f, 256, 512);
        int low = up.Points.FindIndex(p => p.y < 0.01f);
        // The first point below 0.01 is taken as the landing; five points later the path is
        // higher, so it bounced.
        Assert.True(low > 0 && up.Points[low + 5].y > up.Points[low].y);
        var stop = TelriLin.UnityUtil.ParabolaSimulater.Simulate(new Vector3(9, 1, 0), Vector3.right, 1, -9.8f, 3, 0.02f, 0.5f, 256, 512);
        Assert.Equal(0, stop.Points[stop.Points.Count - 1].y, 3);
        // 3 / 0.02 = 150 points would cover the full run; fewer means landing on layer 9 ended the
        // path early.
        Assert.True(stop.Points.Count < 3 / 0.02f);
    }

    [Fact]
    public void PlatformerCharacterFallsAtAFixedSpeedAndMovesByDirection()
    {
        Build(@"Hero  CharacterController  PlatformerGravityCharacter speed=2
Hero  Transform localPosition=0,1,0");
        PlatformerGravityCharacter hero = Find("Hero").GetComponent<PlatformerGravityCharacter>();
        EngineLoop.RunFrames(5);
        // The fall is the same each frame: 9.8 × 0.02 = 0.196 per frame, so after five frames y is
        // 1 − 0.98 = 0.02.
        Assert.Equal(1 - 5 * 9.8f * 0.02f, hero.transform.position.y, 3);
        EngineLoop.RunFrames(10);
        Assert.True(hero.grounded);
        hero.Move(new Vector3(30, 0, 40));
        // (30,0,40) has length 50 and becomes the direction (0.6,0,0.8). At speed 2 that is
        // (1.2,0,1.6) per second, times one 0.02 s frame.
        Assert.Equal(new Vector3(1.2f, 0, 1.6f) * 0.02f, hero.transform.position);
    }

    [Fact]
    public void AnimatorHelpersFollowTheStates()
    {
        // Three states; AnimatorState goes on every state through *, and CycleAnimatorState only
        // on Run.
        WithController(DataDir, "hero", "state Idle\nstate Attack\nstate Run\nbehaviour * AnimatorState\nbehaviour Run CycleAnimatorState\n", () =>
        {
            Build(@"Hero  AnimatorPlayer
Hero/Body  Animator m_Controller=res:hero");
            Animator animator = Find("Hero/Body").GetComponent<Animator>();
            AnimatorPlayer player = Find("Hero").GetComponent<AnimatorPlayer>();
            List<string> seen = new List<string>();
            AnimatorState state = animator.GetBehaviour<AnimatorState>();
            // Records whether the entered state's hash is Attack's.
            state.onEnterState = h => seen.Add("enter " + (h == Animator.StringToHash("Attack")));
            state.onExitState = h => seen.Add("exit");
            float percent = -1;
            state.onUpdateState = (h, p) => percent = p;
            animator.GetBehaviour<CycleAnimatorState>().cycleOffsetName = "offset";

            // The finish callback fires near the asked progress, and not when the state is left early.
            bool done = false, early = false;
            player.CheckStateFinish("Attack", 0.5f, () => done = true);
            EngineLoop.Step();
            animator.Play("Attack");
            // Leaving the starting state runs the exit callback before Attack's enter.
            Assert.Equal(new[] { "exit", "enter True" }, seen);
            Assert.True(EngineLoop.RunUntil(() => done, 40));
            Assert.InRange(percent, 0.4f, 0.6f);
            EngineLoop.RunFrames(40);
            Assert.InRange(percent, 0.2f, 0.4f);   // 1.3 loops shown as 0.3
            // Idle is left after 10 frames, well before this check's default progress, so early
            // must stay false.
            player.CheckStateFinish("Idle", () => early = true);
            animator.Play("Idle");
            EngineLoop.RunFrames(10);
            animator.Play("Attack");
            EngineLoop.RunFrames(60);
            Assert.False(early);

            // A cycle state starts where its last run stopped: 0.7 then 0.6 give 0.3.
            animator.Play("Run");
            EngineLoop.RunFrames(36);
            animator.Play("Idle");
            animator.Play("Run");
            Assert.Equal(0.7f, animator.GetFloat("offset"), 2);
            EngineLoop.RunFrames(31);
            animator.Play("Idle");
            animator.Play("Run");
            Assert.Equal(0.3f, animator.GetFloat("offset"), 2);
        });
    }

    [Fact]
    public void SkinnedMeshCombineMakesOneRendererPerMaterial()
    {
        GameObject body = new GameObject("Body");
        SkinnedMeshCombine combine = body.AddComponent<SkinnedMeshCombine>();
        Material skin = new Material(), cloth = new Material();
        // Each part is a child with a one-triangle mesh of three vertices, its own transform as
        // its one bone, and the given material.
        System.Func<string, Material, SkinnedMeshRenderer> part = (name, m) =>
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(body.transform);
            SkinnedMeshRenderer smr = go.AddComponent<SkinnedMeshRenderer>();
            smr.sharedMaterial = m;
            smr.sharedMesh = new Mesh { vertices = new Vector3[3], triangles = new[] { 0, 1, 2 } };
            smr.bones = new[] { go.transform };
            return smr;
        };
        part("Head", skin); part("Arm", skin);
        SkinnedMeshRenderer coat = part("Coat", cloth);
        part("Bip001", cloth);
        combine.CombineMesh();

        // The skeleton child is ignored; the others merge by material and hide.
        System.Func<SkinnedMeshRenderer[]> combined = () => System.Array.FindAll(body.transform.Find("CombineRoot").GetComponentsInChildren<SkinnedMeshRenderer>(true), r => r.gameObject.activeSelf);
        SkinnedMeshRenderer[] made = combined();
        Assert.Equal(2, made.Length);
        SkinnedMeshRenderer skinned = System.Array.Find(made, r => r.sharedMaterial == skin);
        // Head and Arm share skin: 3 + 3 vertices and their two bones. Coat alone has cloth, with
        // 3 vertices.
        Assert.Equal(6, skinned.sharedMesh.vertexCount);
        Assert.Equal(2, skinned.bones.Length);
        Assert.Equal(3, System.Array.Find(made, r => r.sharedMaterial == cloth).sharedMesh.vertexCount);
        Assert.False(coat.gameObject.activeSelf);
        Assert.True(body.transform.Find("Bip001").gameObject.activeSelf);

        // One material left: the spare renderer goes back to the pool.
        coat.sharedMaterial = skin;
        combine.CombineMesh();
        // All three parts now use skin, giving 9 vertices in the one remaining active renderer.
        Assert.Equal(9, Assert.Single(combined()).sharedMesh.vertexCount);
    }

    [Fact]
    public void PrefabLightmapDataRestoresIndicesInAnotherScene()
    {
        Texture2D baked = new Texture2D(2, 2), other = new Texture2D(2, 2);
        LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = baked } };
        GameObject prefab = new GameObject("Rock");
        MeshRenderer mr = new GameObject("Mesh").AddComponent<MeshRenderer>();
        mr.transform.SetParent(prefab.transform);
        mr.lightmapIndex = 0;
        mr.lightmapScaleOffset = new Vector4(1, 1, 0.5f, 0);
        // Saves lightmap index 0 and the scale and offset for the child renderer; the index is
        // then cleared, so the restore after instantiation shows.
        prefab.AddComponent<PrefabLightmapData>().SaveLightmap();
        mr.lightmapIndex = -1;

        // The other scene has its own lightmap; the baked one is added after it, once.
        LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = other } };
        // The baked map is appended after the other scene's map, so the restored index is 1.
        MeshRenderer copy = Object.Instantiate(prefab).GetComponentInChildren<MeshRenderer>();
        Assert.Equal(1, copy.lightmapIndex);
        Assert.Equal(new Vector4(1, 1, 0.5f, 0), copy.lightmapScaleOffset);
        Assert.True(copy.gameObject.isStatic);
        // A second copy finds the baked map already there and adds no third entry.
        Assert.Equal(1, Object.Instantiate(prefab).GetComponentInChildren<MeshRenderer>().lightmapIndex);
        Assert.Equal(2, LightmapSettings.lightmaps.Length);
    }

    [Fact]
    public void FPSConsoleShowsTheRateEachHalfSecond()
    {
        Build(@"Fps  FPSConsole m_TxtFPS=@Fps/Text
Fps/Text  Text");
        Text text = Find("Fps/Text").GetComponent<Text>();
        // Half a second is 25 frames at 0.02 s, so 30 frames are enough for the first reading.
        Assert.True(EngineLoop.RunUntil(() => !string.IsNullOrEmpty(text.text), 30));
        Assert.Equal("FPS:50", text.text);
        Assert.Equal(50, FPSConsole.Fps);
    }

    [Fact]
    public void MapEdgeCameraStaysInsideTheMap()
    {
        // The map runs from (0,0) to (5,5): x 10 is clamped to 5 and y −5 to 0, while z stays at
        // −10.
        Build(@"Cam  Camera  MapEdgeCamScript leftBottom=0,0 rightTop=5,5
Cam  Transform localPosition=10,-5,-10");
        EngineLoop.Step();
        Assert.Equal(new Vector3(5, 0, -10), Find("Cam").transform.position);
    }

    TapObjectScript m_Tapped;
    /// <summary>
    /// The listener callback: keeps the tapped object for the asserts.
    /// </summary>
    public void OnTapObject(TapObjectScript script) { m_Tapped = script; }

    [Fact]
    public void TappingAnObjectTellsItsListeners()
    {
        // With orthographic size 5, the 720-pixel height spans 10 units, so the unit box at the
        // origin covers about 72 pixels around the screen centre (640,360), while (100,100) is far
        // outside it.
        Build(@"Cam  Camera orthographic=true orthographicSize=5
Cam  GameObject tag=MainCamera
Cam  Transform localPosition=0,0,-10
Box  BoxCollider  TapObjectScript");
        TapObjectScript box = Find("Box").GetComponent<TapObjectScript>();
        box.AddListener(this);
        SdkTests.Tap(100, 100);
        Assert.Null(m_Tapped);
        SdkTests.Tap(640, 360);
        Assert.Same(box, m_Tapped);
    }
}
