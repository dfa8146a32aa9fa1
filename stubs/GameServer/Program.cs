// Stand-in for the game's servers (stubs/GameServer), run as a console program until Ctrl+C:
//   dotnet run --project stubs/GameServer [-- --http-port N] [--login-port N] [--game-port N] [--files <folder>]
// serves <folder> (default: files/ beside the program, copied from stubs/GameServer/files) and the account sign-in
// (POST /UserIdentity/authenticate) on http://127.0.0.1:8090/, the login server on 127.0.0.1:9000 and the game
// server on 127.0.0.1:9001, and prints each request. Commands on stdin, one a line:
//   signin <account> <password>              add an account for the sign-in page (prints its user id)
//   users                                    list the users (id, device or sign-in account, name, gold, beans, online)
//   reward <userId> item:<id>x<n>... picture:<id>...   give items and pictures, shown in the reward panel
//   moleinfo <userId> <iconId> <charId> <name> <state> set and send the pet's info
//   mole <userId> <state>                    set and send the pet's state (0 home, 1 holiday, 2 travel, 3 run away)
//   error <userId> <code> [cmd]              send an error notice (the client shows "UI_Error<code>" from 171 up)
//   beans <userId> <n>                       set and send the user's bean count
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int httpPort = GameServerHost.DefaultHttpPort, loginPort = GameServerHost.DefaultLoginPort, gamePort = GameServerHost.DefaultGamePort;
            string files = Path.Combine(AppContext.BaseDirectory, "files");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http-port") httpPort = int.Parse(args[i + 1]);
                else if (args[i] == "--login-port") loginPort = int.Parse(args[i + 1]);
                else if (args[i] == "--game-port") gamePort = int.Parse(args[i + 1]);
                else if (args[i] == "--files") files = args[i + 1];
                else { Console.Error.WriteLine("usage: GameServer [--http-port N] [--login-port N] [--game-port N] [--files <folder>]"); return 2; }
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using (GameServerHost host = GameServerHost.Start(files, httpPort, loginPort, gamePort))
            {
                host.Http.Log = host.Login.Log = host.Game.Log = Console.WriteLine;
                Console.WriteLine("http " + host.Http.Url + " serves " + host.Http.Root + " and /" + GameServerHost.SignInPath);
                Console.WriteLine("login server 127.0.0.1:" + host.Login.Port + ", game server 127.0.0.1:" + host.Game.Port);
                new Thread(() => ReadCommands(host)) { IsBackground = true }.Start();
                stop.WaitOne();
            }
            return 0;
        }

        static void ReadCommands(GameServerHost host)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                try { Console.WriteLine(Run(host, w)); }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
                {
                    Console.WriteLine("bad command: " + line);
                }
            }
        }

        static string Run(GameServerHost host, string[] w)
        {
            TownServer game = host.Game;
            switch (w[0])
            {
                case "signin":
                    return "sign-in account " + w[1] + ": user " + host.AddSignInAccount(w[1], w[2]);
                case "users":
                    List<string> lines = new List<string>();
                    lock (host.Accounts)
                        foreach (Account a in host.Accounts.Users)
                            lines.Add(a.UserId + " " + a.Device + " name=" + a.Name + " gold=" + a.Gold + " beans=" + a.Beans + (game.IsOnline(a.UserId) ? " online" : ""));
                    return lines.Count == 0 ? "no users" : string.Join("\n", lines);
                case "reward":
                    Dictionary<uint, uint> items = new Dictionary<uint, uint>();
                    List<uint> pictures = new List<uint>();
                    for (int i = 2; i < w.Length; i++)
                    {
                        if (w[i].StartsWith("item:"))
                        {
                            string[] idCount = w[i].Substring(5).Split('x');
                            items[uint.Parse(idCount[0])] = idCount.Length > 1 ? uint.Parse(idCount[1]) : 1;
                        }
                        else if (w[i].StartsWith("picture:")) pictures.Add(uint.Parse(w[i].Substring(8)));
                        else throw new FormatException();
                    }
                    return Told(game.PushReward(uint.Parse(w[1]), items, pictures));
                case "moleinfo":
                    return Told(game.PushMoleInfo(uint.Parse(w[1]), uint.Parse(w[2]), uint.Parse(w[3]), w[4], uint.Parse(w[5])));
                case "mole":
                    return Told(game.PushMoleState(uint.Parse(w[1]), uint.Parse(w[2])));
                case "error":
                    return Told(game.PushError(uint.Parse(w[1]), uint.Parse(w[2]), w.Length > 3 ? uint.Parse(w[3]) : 0));
                case "beans":
                    return Told(game.PushBeans(uint.Parse(w[1]), uint.Parse(w[2])));
                default:
                    return "commands: signin, users, reward, moleinfo, mole, error, beans (see Program.cs)";
            }
        }

        static string Told(bool sent)
        {
            return sent ? "sent" : "stored if the user exists; not sent: user offline or unknown";
        }
    }
}
