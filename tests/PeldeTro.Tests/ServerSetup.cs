/*
 * Picks a free loopback port, starts a Python server script on it, waits for the script's first
 * output line and points Common.MainURL at it before any test runs; the process is killed once all
 * tests finish.
 */
using NUnit.Framework;
using PeldeTro.Class;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PeldeTro.Tests
{
    /// <summary>
    /// Starts the examination server stand-in on a free port for the whole run and points the
    /// program at it.
    /// </summary>
    [SetUpFixture]
    public class ServerSetup
    {
        static Process server;

        [OneTimeSetUp]
        public void Start()
        {
            // Port 0 lets the OS choose a free port, which is read back and then released so the
            // script can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string script = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../../stubs/server/server.py"));
            server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            var listening = new ManualResetEventSlim();
            // Any output line at all counts as the server being ready.
            server.OutputDataReceived += (s, e) => listening.Set();
            server.BeginOutputReadLine();
            Assert.That(listening.Wait(10000), "server stand-in did not start");

            Common.MainURL = "http://localhost:" + port + "/";
        }

        [OneTimeTearDown]
        public void Stop()
        {
            // Waiting for exit ensures the process has ended before the run finishes.
            server.Kill();
            server.WaitForExit();
        }
    }
}
