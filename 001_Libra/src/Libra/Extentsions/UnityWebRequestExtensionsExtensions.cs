/*
 * Runs callbacks when a UnityWebRequest finishes, with one shared MonoBehaviour as coroutine host.
 * The static constructor, run before the first AddListener call, creates that host's GameObject.
 * AddListener starts one coroutine per request that sends it, waits for completion, then calls
 * onSuccess when error is null or empty, otherwise onFailure with the error text.
 */
namespace Libra.Extentsions
{
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.Networking;

    /// <summary>
    /// UnityWebRequest类的扩展方法集
    /// </summary>
    public static class UnityWebRequestExtensionsExtensions 
    {
        // 处理对象
        private static WebRequestProcess k_Process;

        /// <summary>
        /// 静态构造
        /// </summary>
        static UnityWebRequestExtensionsExtensions()
        {
            // Unity objects are created here, so this class must first be used on the main thread.
            GameObject go = new GameObject();
            go.name = "UnityWebRequest";
            k_Process = go.AddComponent<WebRequestProcess>();
        }

        /// <summary>
        /// 加载结果监控
        /// </summary>
        /// <param name="request">该条请求</param>
        /// <param name="onSuccess">成功回调</param>
        /// <param name="onFailure">失败回调</param>
        public static void AddListener(this UnityWebRequest request, Action onSuccess, Action<string> onFailure)
        {
            k_Process.StartCoroutine(WaitWWW(request, onSuccess, onFailure));
        }

        /// <summary>
        /// 等待www协程
        /// </summary>
        /// <param name="request">该条请求</param>
        /// <param name="onSuccess">成功回调</param>
        /// <param name="onFailure">失败回调</param>
        /// <returns>等待指令</returns>
        private static IEnumerator WaitWWW(UnityWebRequest request, Action onSuccess, Action<string> onFailure)
        {
            // Send starts the request, and the coroutine resumes only once it has completed.
            yield return request.Send();
            if (string.IsNullOrEmpty(request.error))
            {
                if (null != onSuccess)
                {
                    onSuccess();
                }
            }
            else
            {
                if (null != onFailure)
                {
                    onFailure(request.error);
                }
            }
        }
    }
}
