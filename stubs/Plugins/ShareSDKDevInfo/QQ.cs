// Stand-in for ShareSDK's QQ settings (cn.sharesdk.unity3d). It derives from the game's DevInfo
// (001_Libra/src/cn/sharesdk/unity3d/ShareSDKConfig.cs), so Game.csproj compiles it, not Plugins.csproj.
using System;

namespace cn.sharesdk.unity3d
{
    [Serializable]
    public class QQ : DevInfo { }
}
