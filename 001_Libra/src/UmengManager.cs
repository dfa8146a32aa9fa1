/*
 * Keeps this object across scene loads and reports app pause, resume and quit to Umeng analytics.
 */
using UnityEngine;

public class UmengManager : MonoBehaviour
{
	void Awake()
	{
		GameObject.DontDestroyOnLoad(this.gameObject);
	}

	void OnApplicationPause(bool isPause)
	{
		if (isPause)
		{
			Umeng.Analytics.onPause();
		}
		else
		{
			Umeng.Analytics.onResume();
		}
	}

	void OnApplicationQuit()
	{
		Umeng.Analytics.onKillProcess();
	}
}
