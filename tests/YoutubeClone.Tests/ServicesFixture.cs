// Starts the services stand-in once per test process and points the app's service addresses at it before any
// settings class reads them. Self-contained, so other test projects can link it.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Services;

namespace YoutubeClone.Tests
{
    public static class ServicesFixture
    {
        public static ServicesServer Server { get; private set; }

        [ModuleInitializer]
        internal static void Start()
        {
            Server = new ServicesServer();
            Server.Start(0);
            foreach (var setting in Server.Settings)
                Environment.SetEnvironmentVariable(setting.Key, setting.Value);
        }

        /// <summary>Runs the action while the server is down, then starts it again on the same port.</summary>
        public static async Task WhileDown(Func<Task> action)
        {
            Server.Stop();
            try { await action(); }
            finally { Server.Start(Server.Port); }
        }
    }
}
