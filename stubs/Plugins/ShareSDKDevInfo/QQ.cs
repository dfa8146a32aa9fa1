// Stand-in for ShareSDK's QQ settings (cn.sharesdk.unity3d). It derives from the game's DevInfo
// (001_Libra/src/cn/sharesdk/unity3d/ShareSDKConfig.cs), so Game.csproj compiles it, not Plugins.csproj.
using System;

namespace cn.sharesdk.unity3d
{
    [Serializable]
    public class QQ : DevInfo
    {
        public const int type = 24;
        public string SortId = "1";
        public string AppId = "YOUR_QQ_APP_ID";
        public string AppKey = "YOUR_QQ_APP_KEY";
        public bool ShareByAppClient = true;
    }
}
