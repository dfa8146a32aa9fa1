/*
 * Runs a WWW download in a coroutine on a persistent host object and reports the outcome to
 * callbacks. The static constructor creates the GameObject named WWW on first use, and
 * WebRequestProcess keeps it across scene loads.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace Libra.Extentsions
{
    internal class WebRequestProcess : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
    public static class WWWExtensions
    {
        static WebRequestProcess k_WWWScript;

        static WWWExtensions()
        {
            var obj = new GameObject();
            obj.name = "WWW";
            k_WWWScript = obj.AddComponent<WebRequestProcess>();
        }

        public static void AddListener(this WWW www, System.Action onSuccess, System.Action<string> onFailure)
        {
            k_WWWScript.StartCoroutine(WaitWWW(www, onSuccess, onFailure));
        }

        static IEnumerator WaitWWW(WWW www, System.Action onSuccess, System.Action<string> onFailure)
        {
            // Resumes once the download ends. An empty error means success; otherwise onFailure
            // receives the message. Null callbacks are skipped.
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                if (onSuccess != null)
                {
                    onSuccess();
                }
            }
            else
            {
                if (onFailure != null)
                {
                    onFailure(www.error);
                }
            }
        }
    }
}
