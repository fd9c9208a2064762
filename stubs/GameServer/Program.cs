// Stand-in for the game's remote server: answers the client's requests on 127.0.0.1 from a folder of answer files.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        // GameServer --port 5080 --answers <folder>
        public static int Main(string[] args)
        {
            int port = 5080;
            string answers = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--answers")
                {
                    answers = args[i + 1];
                }
            }

            ManualResetEventSlim stop = new ManualResetEventSlim();
            using PosixSignalRegistration sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Set(); });
            using PosixSignalRegistration sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
            using Server server = new Server(port, answers);
            Console.WriteLine("GameServer listening on http://127.0.0.1:" + port + "/ answers from " + (answers ?? "(none)"));
            stop.Wait();
            return 0;
        }
    }
}
