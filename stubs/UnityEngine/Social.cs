// Stand-in for the Unity engine's social API (Social, UnityEngine.SocialPlatforms.ILocalUser): only the sign-in
// that the code calls. No sign-in service (Game Center, Google Play Games) is rebuilt: Authenticate always answers
// not signed in (false), at once.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static readonly LocalUser k_LocalUser = new LocalUser();
        public static ILocalUser localUser { get { return k_LocalUser; } }

        class LocalUser : ILocalUser
        {
            public string id { get { return "0"; } }
            public void Authenticate(Action<bool> callback) { callback(false); }
        }
    }
}
