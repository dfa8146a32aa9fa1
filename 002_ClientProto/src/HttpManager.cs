using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// HTTP 请求：表单 POST 到网址，回应的文本交给回调（主线程，MainEntry 上的协程）。
/// </summary>
public static class HttpManager
{
    /// <summary>
    /// A failed request is logged and the callback is not called.
    /// </summary>
    public static void Request(string url, WWWForm form, Action<string> callback)
    {
        MainEntry.Instance.StartCoroutine(IRequest(url, form, callback));
    }

    private static IEnumerator IRequest(string url, WWWForm form, Action<string> callback)
    {
        using (UnityWebRequest request = UnityWebRequest.Post(url, form))
        {
            yield return request.SendWebRequest();
            if (request.isNetworkError || request.isHttpError)
            {
                Debug.LogError("http " + url + " failed: " + request.error);
            }
            else
            {
                callback(request.downloadHandler.text);
            }
        }
    }
}
