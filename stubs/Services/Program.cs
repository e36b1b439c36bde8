// Stand-in for YouTube's and Dailymotion's servers, as a command: starts ServicesServer (--port N, default 8765),
// prints the settings that point the app at it, and serves until killed.
using System;
using System.Threading;

namespace Services
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int i = Array.IndexOf(args, "--port");
            var server = new ServicesServer();
            Console.WriteLine("Serving on " + server.Start(i >= 0 ? int.Parse(args[i + 1]) : 8765));
            foreach (var setting in server.Settings)
                Console.WriteLine("export " + setting.Key + "='" + setting.Value + "'");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
