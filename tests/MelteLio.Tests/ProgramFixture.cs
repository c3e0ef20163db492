using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;

namespace MelteLio.Tests
{
    /// <summary>
    /// The program as its users run it: the README's start command (scripts/start) on a free port with a fresh
    /// data folder (App_Data), an HttpClient with cookies to it, and scripts/stop at the end.
    /// Job tests share one program through [Collection("Program")] and take the fixture in their constructor.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public readonly string Repo, Port, Data;
        public readonly HttpClient Http;

        public ProgramFixture() : this(null) { }

        protected ProgramFixture(string port)
        {
            Repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Repo, "MelteLio.sln"))) Repo = Path.GetDirectoryName(Repo.TrimEnd('/'));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = port ?? ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            Data = Path.Combine(Path.GetTempPath(), "MelteLio-" + Port + "-" + Guid.NewGuid().ToString("N"));
            Http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + Port + "/"), Timeout = TimeSpan.FromMinutes(2) };
            try { Run("start"); }
            catch { Dispose(); throw; }
        }

        void Run(string script)
        {
            var info = new ProcessStartInfo("bash", "scripts/" + script + " " + Port) { WorkingDirectory = Repo, UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["MELTELIO_DATA"] = Data;
            using (var p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception("scripts/" + script + " failed: " + output);
            }
        }

        public void Dispose()
        {
            Run("stop");
            Http.Dispose();
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
