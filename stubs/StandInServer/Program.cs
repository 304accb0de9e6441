// Stand-in for the application server that cannot be had: the console program around AppServer.
//   mono FENDANIA.StandInServer.exe [--port N] [--data FILE] [--idle-timeout SECONDS] [--reinstall FOLDER]
// It prints one line when it listens and then runs until it is killed.
using System;
using System.Globalization;
using System.Threading;

namespace StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8090;
            string dataFile = null;
            double idleTimeout = 600;
            string reinstallFolder = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (value == null ? "" : args[i])
                {
                    case "--port":
                        port = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "--data":
                        dataFile = value;
                        break;
                    case "--idle-timeout":
                        idleTimeout = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "--reinstall":
                        reinstallFolder = value;
                        break;
                    default:
                        Console.Error.WriteLine("usage: FENDANIA.StandInServer.exe [--port N] [--data FILE] [--idle-timeout SECONDS] [--reinstall FOLDER]");
                        return 2;
                }
                i++;
            }
            AppServer server = new AppServer(port, dataFile, idleTimeout, reinstallFolder);
            server.Start();
            Console.WriteLine("FENDANIA stand-in server listening on " + server.Url);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
