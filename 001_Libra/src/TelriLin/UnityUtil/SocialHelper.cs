using System;
using UnityEngine;

namespace TelriLin.UnityUtil
{
    /// <summary>
    /// Social API统一入口.
    /// </summary>
    public class SocialHelper
    {
        /// <summary>
        /// 第三方帐号登录.
        /// </summary>
        public static void AuthenticateSocialPlatform(Action<int, string> callback)
        {
        }
    }

}
