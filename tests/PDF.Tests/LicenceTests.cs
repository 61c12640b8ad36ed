/*
 * Runs the trial-licence checks twice: first while a local Python licence server script is running
 * and accepting connections, then after that process has been killed. In both phases, activating
 * with an arbitrary code must return false and PDFAction.IsReg must report no registration.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using PDF.MForm;
using PDF.Utils;
using Xunit;

namespace PDF.Tests
{
    /// <summary>The trial check, with the licence-server stand-in running and with nothing listening.</summary>
    public class LicenceTests
    {
        private static Process StartLicenceServer()
        {
            // The script is found by walking five directories up from the test output folder, so
            // the test depends on that build output layout.
            string script = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "licence_server.py");
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\"") { UseShellExecute = false });
            // Polls up to 50 times, 100 ms apart (about five seconds), until a TCP connect to the
            // local port succeeds. If it never succeeds, the process is returned anyway and the
            // test runs in whatever state the server is in.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 8765))
                        return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        [Fact]
        public void Trial_WhenTheServerRefusesAndWhenItIsGone()
        {
            using (Process server = StartLicenceServer())
            {
                try
                {
                    Assert.False(ServiceHelper.Activate("MADE-UP-CODE"));
                    // After the failed activation, the activity code option must read empty while
                    // a device code is still stored.
                    Assert.Equal(string.Empty, ServiceHelper.ReadOptions(ServiceHelper.ACTIVITY_CODE));
                    Assert.NotEqual(string.Empty, ServiceHelper.ReadOptions(ServiceHelper.DEVICE_CODE));
                    Assert.False(new PDFAction().IsReg());
                }
                finally
                {
                    // Kills the process only if it is still running, then waits for it to exit so
                    // that nothing is listening when the asserts after this block run.
                    if (!server.HasExited)
                        server.Kill();
                    server.WaitForExit();
                }
            }
            Assert.False(ServiceHelper.Activate("MADE-UP-CODE"));
            Assert.False(new PDFAction().IsReg());
        }
    }
}
