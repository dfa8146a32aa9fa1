/*
 * Coroutine that checks a remote folder for newer versioned zip packages and downloads each one in
 * turn into a Windows folder under persistent data, logging the outcome.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Libra;

public class TestVersionUpgrader : MonoBehaviour
{
	//本地目录
	private string dir;
	//远程目录
	[SerializeField]
	private string url = "http://10.1.1.62/test/";
	/// <summary>
	/// D1 means at least one digit, so version 3 becomes 3.zip and 12 becomes 12.zip.
	/// </summary>
	private string fileNameFormat = "{0:D1}.zip";

	//开始更新
	IEnumerator Start ()
	{
		//设置本地目录
		dir = Application.persistentDataPath + "/Windows/";

		//打印调试信息
		Debug.Log("dir " + dir);

		Debug.Log("check update");
		//初始化一个更新器
		VersionUpgrader versionUpgrader = 
			new VersionUpgrader(dir, url, fileNameFormat, 0);

		//检查更新
		yield return versionUpgrader;

		//是否获得更新
		if (versionUpgrader.hasUpdate)
		{
			Debug.Log("start to download");

			//启动下载过程
			BatchDownloader downloader = versionUpgrader.downloader;
			
			//是否逐一完成
			while (downloader.MoveNext())
			{
				//打印下载信息
				Debug.Log("download " + downloader.currentContentName);

				//下载资源
				yield return downloader.LoadCurrent();
			}
		}
		//没有获得更新但有报错
		else if (!string.IsNullOrEmpty(versionUpgrader.error))
		{
			// Logged only when no update was found but the check set an error.
			Debug.Log("check error " + versionUpgrader.error);
		}
		else
		{
			Debug.Log("it is already lastest version");
		}
		
		Debug.Log("update finish");
	}
}
