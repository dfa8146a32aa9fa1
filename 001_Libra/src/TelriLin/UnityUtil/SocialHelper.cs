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
        /// Signs in through the platform's social API and calls back with 0 and the user id, or
        /// with -1 and an empty id when the sign-in fails.
        /// </summary>
        public static void AuthenticateSocialPlatform(Action<int, string> callback)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    callback(0, Social.localUser.id);
                }
                else
                {
                    callback(-1, string.Empty);
                }
            });
        }
    }

}
