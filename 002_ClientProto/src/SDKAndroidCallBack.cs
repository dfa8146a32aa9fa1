/*
 * Setup creates a GameObject named ExternalInteface that is kept across scene loads, and attaches
 * this component to it; the private CallBack only writes the received call type to the log.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ProtoBuf;

public class SDKAndroidCallBack : MonoBehaviour {
    public static void Setup() {
        GameObject go=new GameObject("ExternalInteface");
        DontDestroyOnLoad(go);
        go.AddComponent<SDKAndroidCallBack>();
    }

    /// <summary>
    /// 公共回调函数
    /// </summary>
    /// <param name="callType">见CallTypeName类</param>
    private void CallBack(string callType, string param)
    {
        Debug.Log("strFromAndroid ==========================> " + callType);
    }
}
