// Stand-in for the game's servers (stubs/GameServer), run as a console program until Ctrl+C:
//   dotnet run --project stubs/GameServer [-- --http-port N] [--files <folder>]
// serves <folder> (default: files/ beside the program, copied from stubs/GameServer/files) on http://127.0.0.1:N/.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int httpPort = GameServerHost.DefaultHttpPort;
            string files = Path.Combine(AppContext.BaseDirectory, "files");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http-port") httpPort = int.Parse(args[i + 1]);
                else if (args[i] == "--files") files = args[i + 1];
                else { Console.Error.WriteLine("usage: GameServer [--http-port N] [--files <folder>]"); return 2; }
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using (GameServerHost host = GameServerHost.Start(files, httpPort))
            {
                host.Http.Log = Console.WriteLine;
                Console.WriteLine("http " + host.Http.Url + " serves " + host.Http.Root);
                stop.WaitOne();
            }
            return 0;
        }
    }
}
