/*
 * Starts the app under test with a fresh data folder and its own web service process on a free
 * loopback port, fed with the sample data after the test's edits. Start resets the app's static
 * state so that each start behaves like a new process. Do and Login send phone commands and chain,
 * Screen renders the phone, and Dispose stops the server and deletes the folder. The server URL
 * and data folder are passed through process-wide environment variables, which is why the assembly
 * disables parallel tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Eltarel;
using Eltarel.Data;
using Eltarel.Droid;
using Launcher;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Eltarel.Tests
{
    /// <summary>
    /// The app started on the phone stand-in, as a new process would start it, against a web
    /// service stand-in of its own with the sample data (changed as a test asks).
    /// </summary>
    sealed class TestApp : IDisposable
    {
        /// <summary>
        /// Repository root, found once by walking up from the test binaries until Eltarel.sln is
        /// found.
        /// </summary>
        static readonly string Root = FindRoot();
        readonly Process server;
        /// <summary>
        /// Written from the process output thread, so every access takes a lock.
        /// </summary>
        readonly List<string> serverOutput = new List<string>();
        public readonly string DataDir;
        public readonly string Url;
        public Phone Phone { get; private set; }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Eltarel.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public TestApp(Action<JObject> data = null, bool agreed = true, string dataDir = null, bool locationAllowed = true)
        {
            var json = JObject.Parse(File.ReadAllText(Path.Combine(Root, "stubs/QrcodeServer/sample-data.json")));
            // The test's edit is applied before the file is written, so the server only ever sees
            // the edited data.
            data?.Invoke(json);
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "eltarel-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            string file = Path.Combine(DataDir, "server-data.json");
            File.WriteAllText(file, json.ToString());
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The port is taken from an OS-chosen binding and released for the server to bind.
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            var started = new System.Threading.ManualResetEventSlim();
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(Root, "stubs/QrcodeServer/bin/Debug/net10.0/QrcodeServer.dll")}\" \"{file}\" --urls {Url.TrimEnd('/')}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // The "listening" line marks the server as ready for requests.
            server.OutputDataReceived += (s, e) => { lock (serverOutput) serverOutput.Add(e.Data); if (e.Data?.Contains("listening") == true) started.Set(); };
            server.BeginOutputReadLine();
            Assert.True(started.Wait(TimeSpan.FromSeconds(60)), "the web service stand-in did not start");
            Environment.SetEnvironmentVariable("ELTAREL_SERVER_URL", Url);
            // The app started below reads the server URL and its data folder from these variables.
            Environment.SetEnvironmentVariable("ELTAREL_DATA", DataDir);
            // A stored agreement skips the consent page; without it the app opens there.
            if (agreed) File.WriteAllText(Path.Combine(DataDir, "file.prefs"), "AGREE=true");
            if (locationAllowed) File.WriteAllLines(Path.Combine(DataDir, "permissions.prefs"), new[] { "android.permission.ACCESS_COARSE_LOCATION=true", "android.permission.ACCESS_FINE_LOCATION=true" });
            Start();
        }

        /// <summary>
        /// Starts the app in a new process: the static state of the last one is gone.
        /// </summary>
        public void Start()
        {
            // Resets the fields a real new process would start with, so no state from the last run
            // leaks in.
            Phone?.Dispose();
            typeof(Eltarel.Droid.DataCore).GetField("dbpath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "");
            typeof(MainActivity).GetField("OnShake", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(App).GetField("intoSleep", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            QrcodeUtily.version = null;
            if (Xamarin.Forms.Forms.IsInitialized)
            {
                var door = (LanleRo)Xamarin.Forms.DependencyService.Get<ILanleRo>();
                door.Dispose();
                // The door SDK is disposed and its OnOpenDoor handlers are dropped before a new
                // phone starts.
                typeof(LanleRo).GetField("OnOpenDoor", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(door, null);
            }
            Phone = new Phone();
            Phone.Start(typeof(MainActivity).Assembly);
        }

        public string Screen => Phone.Render();

        public string ServerOutput { get { lock (serverOutput) return string.Join("\n", serverOutput); } }

        public TestApp Do(params string[] commands)
        {
            foreach (var c in commands) Phone.Command(c);
            return this;
        }

        /// <summary>
        /// Logs in from the login page and turns the update prompt down.
        /// </summary>
        public TestApp Login(string phone = "13800000001", string password = "1234")
        {
            Do("type inputUsername " + phone, "type inputPassword " + password, "check AgreementCheckbox", "tap 登录");
            // Declines the update alert, which would otherwise cover the page.
            if (Screen.Contains("** alert: 更新")) Do("no");
            return this;
        }

        public void Dispose()
        {
            Phone.Dispose();
            // Kill throws InvalidOperationException if the process has already exited, which is
            // ignored.
            try { server.Kill(); } catch (InvalidOperationException) { }
            server.WaitForExit(5000);
            // An IOException while deleting the folder is ignored so that Dispose still completes.
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
