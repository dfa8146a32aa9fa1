/*
 * Switches between stages through static state. Show disposes the old stage and opens the loading
 * panel. On successive frames it then runs PreInit and Preload, Init and Show, with the panel's
 * target percent raised from 0.25 to 0.99 and then 1. The switch ends in CheckSceneLoadComplete,
 * when the loading panel dispatches COMPLETE. While _isSwitching is true, Update only drives
 * preloading, and FixedUpdate does nothing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class StageManager
{
	//当前场景
	static private BaseStage		_currentStage;

	//当前场景类型
	static private EnumStageType	_currentStageType;

	//场景集合
	static private Dictionary<EnumStageType,BaseStage> _stageDic;

	static Action _callbackAfterShow;

	/// <summary>
	/// Set true in Show and cleared only in CheckSceneLoadComplete.
	/// </summary>
	static bool _isSwitching;

	static public void Show(EnumStageType type)
	{
		_currentStageType = type;
		_callbackAfterShow = null;

		// 清理旧场景
		if (_currentStage != null) 
		{
			ModuleManager.DisposeAll ();

			ResourceManager.UnloadLoadingAssets ();

			_currentStage.RemoveAllEventListender ();
			_currentStage.Dispose ();
		}

		// Stage objects come from the dictionary and are reused, not recreated. Setup must run
		// first, and only EnumStageType.UI is registered, so any other type throws
		// KeyNotFoundException.
		_currentStage = _stageDic[_currentStageType];

		SceneLoadingPanel.Instance.AddEventListener (BaseEvent.COMPLETE, CheckSceneLoadComplete);
		SceneLoadingPanel.Instance.Show (_currentStageType == EnumStageType.GAME);
		SceneLoadingPanel.Instance.SetTitle (InitialText.GetText ("UI_Login19"));
		SceneLoadingPanel.Instance.SetTargetPercent (0.25f);
		_isSwitching = true;

		MainEntry.RunInNextFrame (CheckReset);
	}

	static public void ShowAndCallBack(EnumStageType type, Action callback)
	{
		Show (type);

		// Must be assigned after Show, because Show resets _callbackAfterShow to null.
		_callbackAfterShow = callback;
	}

	static void CheckReset()
	{
		ResourceManager.UnloadUnpersistentAssets ();

		SceneLoadingPanel.Instance.SetTargetPercent (0.75f);

		// 场景载入开始
		_currentStage.AddEventListener(SceneEvent.PRELOAD_COMPLETE, OnPreloadComplete);
		_currentStage.PreInit ();
		_currentStage.Preload ();
	}

	static void OnPreloadComplete(BaseEvent evt)
	{
		// 场景载入完成
		_currentStage.RemoveEventListener(SceneEvent.PRELOAD_COMPLETE, OnPreloadComplete);
		SceneLoadingPanel.Instance.SetTargetPercent (0.99f);

		MainEntry.RunInNextFrame (InitStage);
	}

	static void InitStage()
	{
		_currentStage.AddEventListener(SceneEvent.INIT_COMPLETE, OnStageInitComplete);
		_currentStage.Init();
	}
	
	static void OnStageInitComplete(BaseEvent evt)
	{
		_currentStage.RemoveEventListener(SceneEvent.INIT_COMPLETE, OnStageInitComplete);

		MainEntry.RunInNextFrame (ShowStage);
	}

	static void ShowStage()
	{
		_currentStage.Show();
		SceneLoadingPanel.Instance.SetTargetPercent (1f);
	}

	// 基本场景已经载入
	static void CheckSceneLoadComplete(BaseEvent evt)
	{
		SceneLoadingPanel.Instance.RemoveEventListener (BaseEvent.COMPLETE, CheckSceneLoadComplete);

		// The callback runs before the loading panel hides and before Start, and is cleared so it
		// fires once.
		if (_callbackAfterShow != null) 
		{
			_callbackAfterShow ();
			_callbackAfterShow = null;
		}

		SceneLoadingPanel.Instance.Hide ();

		// 通知场景开始
		_currentStage.Start();

		// 场景载入完成
		_isSwitching = false;
	}

	static public void Update()
	{
		if (_isSwitching)
		{
			// During a switch, only the preloading hook runs, and only while the stage reports
			// isPreloading.
			if (_currentStage != null && _currentStage.isPreloading)
			{
				_currentStage.PreloadingUpdate();
			}
			return;
		}
		
		if(_currentStage != null && _currentStage.IsShow)
		{
			_currentStage.Update();
		}
	}
	
	static public void FixedUpdate()
	{
		if (_isSwitching)
		{
			return;
		}
		
		if(_currentStage != null && _currentStage.IsShow)
		{
			_currentStage.FixedUpdate();
		}
	}

	static public bool IsShow()
	{
		if(_isSwitching)
		{
			return false;
		}

		if(_currentStage == null)
		{
			return false;
		}
		
		return _currentStage.IsShow;
	}

	public static bool IsSwitching {
		get 
		{
			return _isSwitching;
		}
	}

	static public void Setup()
	{
		_stageDic = new Dictionary<EnumStageType, BaseStage>();
		_stageDic[EnumStageType.UI] = new UIStage();
	}

	public static BaseStage CurrentStage
	{
		get
		{
			return _currentStage;
		}
	}

	public static EnumStageType CurrStageType
	{
		get
		{
			// Reports UI when no stage has been shown yet.
			if (CurrentStage == null)
			{
				return EnumStageType.UI;
			}
			else
			{
				return CurrentStage.GetSType();
			}
		}
	}
}
