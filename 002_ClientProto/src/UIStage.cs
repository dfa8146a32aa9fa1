/*
 * Sets up the UI stage. PreInit keeps the stage root across scene loads and puts a Canvas prefab
 * under LayerManager.root as the camera-rendered UI layer. Preload and Init dispatch their
 * completion events synchronously, which moves StageManager on to its next phase. The registered
 * show and hide handlers play sounds when certain panels open or close.
 */
using UnityEngine;
using System;

public class UIStage : BaseStage {

	public UIStage(): base()
	{
		_sceneName = "UIStage";
		_sceneBGM = 101;
	}

	public override EnumStageType GetSType()
	{
		return EnumStageType.UI;
	}

	public override void Preload ()
	{
		base.Preload ();
		
		// Dispatched before GotoScene, so StageManager's handler runs first, and the scene change
		// is requested afterwards.
		DispatchEvent(SceneEvent.PRELOAD_COMPLETE,null);

        PixelRoot.GetInstance().GotoScene(SceneType.Login);
    }

	public override void PreInit ()
	{
		base.PreInit ();

		GameObject.DontDestroyOnLoad(_root);
		GameObject go = GameObject.Instantiate (Resources.Load<GameObject>("Canvas"));
		go.transform.SetParent (LayerManager.root, false);
		// A sorting order of -1 draws this canvas behind canvases at the default order.
		go.GetComponent<Canvas> ().sortingOrder = -1;
		LayerManager.SetUILayer (go.transform);

		LayerManager.uiCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		LayerManager.uiCanvas.worldCamera = MainEntry.Instance.uiCamera;

	}

	void OnPreloadComplete(object obj)
	{
		base.Preload ();

		DispatchEvent(SceneEvent.PRELOAD_COMPLETE,null);
	}

	public override void Init()
	{
		base.Init();
		// Adds the module show and hide listeners; OnDispose removes them again.
		AddEventListener ();

		DispatchEvent(SceneEvent.INIT_COMPLETE,null);
	}

	public override void Show()
	{
		base.Show();

        ModuleManager.Show(ModuleType.GAMEOVER_PANEL);
	}

	public override void Update()
	{
	}

	protected override void OnDispose ()
	{
		base.OnDispose ();
		RemoveEventListener ();
		Hide();
	}

	public override void Hide()
	{
		base.Hide();

	}

	void OnShowPanel(BaseEvent evt)
	{
		string name = evt.EventObj as string;
		// Only these panel names trigger the sound; other panels are ignored.
		if (name.Equals (ModuleType.COLLECT_PANEL) ||
			name.Equals (ModuleType.POKEDEX_PANEL) ||
			name.Equals (ModuleType.ALBUM_PANEL) ||
			name.Equals (ModuleType.MESSAGE_PANEL) ||
			name.Equals (ModuleType.REWARD_PANEL) ||
			name.Equals (ModuleType.GAMEOVER_PANEL)) {
			SingletonBase<GameSoundManager>.Ins.PlaySound (206, "0");
		}
	}

	void OnHidePanel(BaseEvent evt)
	{
		string name = evt.EventObj as string;
		if (name.Equals (ModuleType.COLLECT_PANEL) ||
			name.Equals (ModuleType.POKEDEX_PANEL) ||
			name.Equals (ModuleType.ALBUM_PANEL) ||
			name.Equals (ModuleType.MESSAGE_PANEL) ||
			name.Equals (ModuleType.REWARD_PANEL) ||
			name.Equals (ModuleType.GAMEOVER_PANEL)) {
			SingletonBase<GameSoundManager>.Ins.PlaySound (207, "0");
		}
	}

	void AddEventListener()
	{
		ModuleManager.AddEventListener ("show", OnShowPanel);
		ModuleManager.AddEventListener ("hide", OnHidePanel);
	}

	void RemoveEventListener()
	{
		ModuleManager.RemoveEventListener ("show", OnShowPanel);
		ModuleManager.RemoveEventListener ("hide", OnHidePanel);
	}
}
