/*
 * Coroutine that checks a remote folder for updated files, downloads each changed file one at a
 * time into persistent data, and logs the outcome.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Libra;

public class TestFilesUpdater : MonoBehaviour
{
	//本地目录
	private string dir;
	//远程目录
	[SerializeField]
	private string url = "http://10.1.1.62/lua/";

	//开始更新
	IEnumerator Start ()
	{
		//设置本地目录
		dir = Application.persistentDataPath + "/";

		//打印调试信息
		Debug.Log("dir " + dir);

		Debug.Log("check update");
		//初始化一个更新器
		FilesUpdater filesUpdater = 
			new FilesUpdater(dir, url);

		//检查更新
		yield return filesUpdater;

		//是否获得更新
		if (filesUpdater.hasUpdate)
		{
			// Each download is yielded before MoveNext is called again, so files arrive in
			// sequence.
			Debug.Log("start to download");

			//启动下载过程
			BatchDownloader downloader = filesUpdater.downloader;
			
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
		else if (!string.IsNullOrEmpty(filesUpdater.error))
		{
			// Reached only when no update was found and the check reported an error.
			Debug.Log("check error " + filesUpdater.error);
		}
		else
		{
			Debug.Log("it is already lastest version");
		}
		
		//关闭检查器
		filesUpdater.Close();
		
		Debug.Log("update finish");
	}
}
