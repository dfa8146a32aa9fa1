/*
 * Takes a screenshot, saves it as a PNG in the configured folder, and opens the share SDK's
 * platform list with that image. Init must run first, because it stores the SDK and the folder and
 * subscribes OnShareResultHandler. That handler deletes the saved file and logs the result once a
 * share finishes. The path of the latest screenshot is kept in one field that the coroutine and
 * the handler share.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using cn.sharesdk.unity3d;
using UnityEngine;

public class ShareSDKTool : SingletonBase<ShareSDKTool>
{
    private ShareSDK _ssdk;

    private String _sharingPicPath;

    private String _screenshotFolder;

    /// <summary>
    /// screenshotFolder: where ShareScreeShot writes the picture it shares.
    /// </summary>
    public void Init(ShareSDK ssdk, string screenshotFolder)
    {
        _ssdk = ssdk;
        _screenshotFolder = screenshotFolder;
        _ssdk.shareHandler += OnShareResultHandler;
    }

    public ShareSDK Ssdk
    {
        get { return _ssdk; }
    }

    public void ShareImage(string path)
    {
        ShareContent content = new ShareContent();
        content.SetImagePath(path);
        content.SetShareType(2);
        _ssdk.ShowPlatformList(null, content, 100, 100);
    }

    public System.Collections.IEnumerator ShareScreeShot()
    {
        Texture2D t = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        // ReadPixels has to wait for the end of the frame, so that rendering has finished before
        // the screen is copied.
        yield return new WaitForEndOfFrame();
        t.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, true);

        var pngData = t.EncodeToPNG();
        t.Compress(false);
        t.Apply();

        DateTime now = DateTime.Now;
        // The name uses day, hour, minute and second without padding; for example, day 5 at
        // 14:03:07 gives a name ending in 51437.png.
        string filename = string.Format("mole{0}{1}{2}{3}.png", now.Day, now.Hour, now.Minute, now.Second);
        string destination = _screenshotFolder;

        if (!Directory.Exists(destination))
        {
            Directory.CreateDirectory(destination);
        }

        _sharingPicPath = destination + "/" + filename;
        File.WriteAllBytes(_sharingPicPath, pngData);
        yield return new WaitForEndOfFrame();
        ShareImage(_sharingPicPath);
    }

    private void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        File.Delete(_sharingPicPath);
        Debug.Log(MiniJSON.jsonEncode(result));
        if (state == ResponseState.Success) Debug.Log("share successfully - share result :");
        else if (state == ResponseState.Fail) Debug.Log("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        else if (state == ResponseState.Cancel) Debug.Log("cancel !");
    }


}
