// Stand-in for the vehicle-tracking service: starts StandInServer on 127.0.0.1.
//   Server [--port N] [--data FILE] [--min-version V]
// --port: default 5080. --data: default data.json beside the program. --min-version: overrides the
// data's minimum app version (e.g. 99.0 to see the app's force-upgrade screen).
// What it was sent is kept in received.json beside the program and at GET /stub/received.
using System;
using System.IO;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            string dataPath = Path.Combine(AppContext.BaseDirectory, "data.json");
            string minVersion = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": dataPath = args[i + 1]; break;
                    case "--min-version": minVersion = args[i + 1]; break;
                    default: Console.Error.WriteLine("usage: Server [--port N] [--data FILE] [--min-version V]"); return 2;
                }
            }

            ServerData data = ServerData.Load(dataPath);
            if (minVersion != null) { data.MinAppVersion = minVersion; }

            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            using (var server = new StandInServer(data, port))
            {
                server.Log = Console.Out;
                server.ReceivedFile = Path.Combine(AppContext.BaseDirectory, "received.json");
                server.Start();
                Console.WriteLine("draleBex server stand-in listening on " + server.BaseAddress + " (data: " + dataPath + ")");
                done.Wait();
            }
            return 0;
        }
    }
}
