/*
 * Serializable settings for the share service: the app key and secret, plus per-platform entries
 * that each inherit an Enable switch from DevInfo; QZone adds its app id, key, sort id and a
 * client-sharing flag.
 */
using System;

namespace cn.sharesdk.unity3d
{

    [Serializable]
    public class ShareSDKConfig
    {
        //您可以在http://sharesdk.gettyun.com网站中创建您自己的应用程序
        public string appKey = "YOUR_SHARESDK_APP_KEY";
        public string appSecret = "YOUR_SHARESDK_APP_SECRET";
    }

    [Serializable]
    public class DevInfoSet
    {
        public QQ qq;
        public QZone qzone;
        public WeChat wechat;
        public WeChatMoments wechatMoments;
    }

    public class DevInfo
    {
        /// <summary>
        /// A platform entry starts enabled unless the stored settings turn it off.
        /// </summary>
        public bool Enable = true;
    }

    [Serializable]
    public class QZone:DevInfo
    {
        //在"http://open.qq.com"网站中注册QQ互联应用，并从中找到与您的游戏匹配的应用，点击应用详情，页面重最下发查看相关参数
        //ShareSDK目前支持移动应用
        public const int type = 6;
        public string SortId = "1";
        public string AppId = "YOUR_QZONE_APP_ID";
        public string AppKey = "YOUR_QZONE_APP_KEY";
        public bool ShareByAppClient = true;
    }
}
