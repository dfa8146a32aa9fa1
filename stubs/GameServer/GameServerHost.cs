// Stand-in for the game's servers (stubs/GameServer): starts each of them on 127.0.0.1 over one account store and
// stops them together: the HTTP server (files, and the account sign-in at /UserIdentity/authenticate), the login
// server and the game server.
using System;

namespace GameServer
{
    public class GameServerHost : IDisposable
    {
        /// <summary>The ports of a console run, which the scene views name.</summary>
        public const int DefaultHttpPort = 8090;
        public const int DefaultLoginPort = 9000;
        public const int DefaultGamePort = 9001;
        /// <summary>The sign-in page's path, where LoginModel's sign-in url points.</summary>
        public const string SignInPath = "UserIdentity/authenticate";

        public HttpFileServer Http { get; private set; }
        public LoginServer Login { get; private set; }
        /// <summary>The game server; its Push methods send to a logged-in user.</summary>
        public TownServer Game { get; private set; }
        public AccountStore Accounts { get; private set; }

        /// <summary>Serves the files of filesRoot over HTTP and starts the login and game servers; port 0 takes a
        /// free one (tests do).</summary>
        public static GameServerHost Start(string filesRoot, int httpPort = 0, int loginPort = 0, int gamePort = 0)
        {
            GameServerHost host = new GameServerHost { Accounts = new AccountStore() };
            host.Http = new HttpFileServer(filesRoot, httpPort);
            host.Http.Post = (path, form) =>
            {
                if (path != SignInPath) return null;
                lock (host.Accounts) return host.Accounts.SignIn(form);
            };
            host.Game = new TownServer(host.Accounts, gamePort);
            host.Login = new LoginServer(host.Accounts, loginPort, host.Game.Port);
            return host;
        }

        /// <summary>An account for the sign-in page; returns its user id.</summary>
        public uint AddSignInAccount(string account, string password)
        {
            lock (Accounts) return Accounts.AddSignInAccount(account, password);
        }

        public void Dispose()
        {
            if (Http != null) Http.Dispose();
            if (Login != null) Login.Dispose();
            if (Game != null) Game.Dispose();
        }
    }
}
