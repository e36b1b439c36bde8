/*
 * Supplies shared test plumbing: Load registers the JSON and file plug-ins once per container,
 * WhileFailing makes the test server fail chosen requests for the length of one call, and
 * OwnListener gives a test its own HTTP server on a free loopback port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.Plugins.Json;

namespace YoutubeClone.Tests
{
    /// <summary>The JSON and file plug-ins that PlayListManager and DailymotionApi resolve.</summary>
    internal static class TestServices
    {
        public static IMvxFileStore Load()
        {
            if (!Mvx.CanResolve<IMvxJsonConverter>()) Mvx.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
            // The folder name carries the process id, so test processes running at once keep
            // separate cache files.
            if (!Mvx.CanResolve<IMvxFileStore>())
                Mvx.RegisterSingleton<IMvxFileStore>(new MvxFileStore(Path.Combine(Path.GetTempPath(), "youtubeclone-tests-" + Environment.ProcessId)));
            return Mvx.Resolve<IMvxFileStore>();
        }

        /// <summary>Runs the call while the services stand-in answers 503 to the requests that fail; it must end.</summary>
        public static async Task<T> WhileFailing<T>(Func<Uri, bool> fails, Func<Task<T>> call)
        {
            ServicesFixture.Server.Unavailable = fails;
            try
            {
                var task = call();
                // A call still running after ten seconds fails the assertion instead of hanging;
                // the finally block clears the filter so later tests see a working server.
                Xunit.Assert.Same(task, await Task.WhenAny(task, Task.Delay(10000)));
                return await task;
            }
            finally { ServicesFixture.Server.Unavailable = null; }
        }
    }

    /// <summary>A test's own HTTP listener, answering each request from its path and body.</summary>
    internal sealed class OwnListener : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public OwnListener(Func<string, string, (int Status, string Body)> answer)
        {
            // Starting a TcpListener on port 0 lets the system choose a free port, which is
            // released again for HttpListener to claim.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(async () =>
            {
                // Requests are handled one at a time: the whole body and the path go to the
                // callback, and disposing the writer finishes the response.
                while (listener.IsListening)
                {
                    var c = await listener.GetContextAsync();
                    var (status, body) = answer(c.Request.Url.AbsolutePath, new StreamReader(c.Request.InputStream).ReadToEnd());
                    c.Response.StatusCode = status;
                    using (var w = new StreamWriter(c.Response.OutputStream)) w.Write(body);
                }
            });
        }

        public string BaseUrl { get; }

        public void Dispose() => listener.Close();
    }
}
