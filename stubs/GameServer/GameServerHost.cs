// Stand-in for the game's servers (stubs/GameServer): starts each of them on 127.0.0.1 and stops them together.
// For now the HTTP file server only.
using System;

namespace GameServer
{
    public class GameServerHost : IDisposable
    {
        /// <summary>The HTTP port of a console run, which the scene views name.</summary>
        public const int DefaultHttpPort = 8090;

        public HttpFileServer Http { get; private set; }

        /// <summary>Serves the files of filesRoot over HTTP; port 0 takes a free one (tests do).</summary>
        public static GameServerHost Start(string filesRoot, int httpPort = 0)
        {
            return new GameServerHost { Http = new HttpFileServer(filesRoot, httpPort) };
        }

        public void Dispose()
        {
            if (Http != null) Http.Dispose();
        }
    }
}
