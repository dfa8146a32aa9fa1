// Stand-in for ShareSDK's Unity plugin (cn.sharesdk.unity3d): the ShareSDK component, ShareContent,
// ResponseState and PlatformType. Sharing goes nowhere: each call is logged and kept in Calls, and the
// caller's shareHandler is answered at once (Success, unless a test sets answer).
// MiniJSON is in MiniJSON.cs; the DevInfo subclasses QQ/WeChat/WeChatMoments are in ShareSDKDevInfo/,
// compiled into the game (they derive from the game's DevInfo).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    /// <summary>The outcome a share reports.</summary>
    public enum ResponseState { Begin = 0, Success = 1, Fail = 2, Cancel = 3 }

    /// <summary>The sharing platforms the game knows (QZone's number is the one in the game's QZone.type).</summary>
    public enum PlatformType { Unknown = 0, QZone = 6, WeChat = 22, WeChatMoments = 23, QQ = 24 }

    /// <summary>What to share; its settings as a table.</summary>
    public class ShareContent
    {
        readonly Hashtable m_Params = new Hashtable();
        public void SetImagePath(string imagePath) { m_Params["imagePath"] = imagePath; }
        /// <summary>The kind of share, as the platform numbers it (the game uses 2: an image).</summary>
        public void SetShareType(int shareType) { m_Params["shareType"] = shareType; }
        /// <summary>The settings given so far (for the log and for tests).</summary>
        public Hashtable GetShareParamsHashtable() { return m_Params; }
    }

    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        /// <summary>Called with the outcome of each share.</summary>
        public EventHandler shareHandler;

        /// <summary>The outcome the next shares report (a test may set Fail or Cancel).</summary>
        public ResponseState answer = ResponseState.Success;
        /// <summary>The platform the user picks from the menu when the caller offers all (null list).</summary>
        public PlatformType pickedPlatform = PlatformType.WeChat;

        /// <summary>Every call made to any ShareSDK, as logged.</summary>
        public static readonly List<string> Calls = new List<string>();

        int m_NextReqID = 1;

        /// <summary>Shows the menu of platforms (null: all) and shares the content on the one picked;
        /// returns the request id that the answer carries.</summary>
        public int ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
        {
            int reqID = m_NextReqID++;
            PlatformType type = platforms != null && platforms.Length > 0 ? platforms[0] : pickedPlatform;
            Hashtable asked = content != null ? content.GetShareParamsHashtable() : new Hashtable();
            string line = "ShareSDK.ShowPlatformList(" + (platforms == null ? "all" : string.Join(",", platforms)) + ", " + MiniJSON.jsonEncode(asked) + ", " + x + ", " + y + ") -> " + type + " " + answer;
            Calls.Add(line);
            Debug.Log(line);

            Hashtable result = new Hashtable();
            if (answer == ResponseState.Fail) { result["msg"] = "share failed (stand-in)"; result["stack"] = ""; }
            else if (answer == ResponseState.Success) foreach (DictionaryEntry kv in asked) result[kv.Key] = kv.Value;
            if (shareHandler != null) shareHandler(reqID, answer, type, result);
            return reqID;
        }
    }
}
