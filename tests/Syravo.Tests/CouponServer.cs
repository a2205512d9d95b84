/*
 * Runs the coupon server as a child dotnet process for the length of a using block: the
 * constructor picks a free port, starts the process and waits for its first output line before
 * storing the server's loopback URL in the CouponServer setting, and Dispose kills it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Syravo.Auxiliary;

namespace Syravo.Tests
{
    // stubs/CouponServer on a free loopback port with its own coupons file; the app's setting points at it.
    internal sealed class CouponServer : IDisposable
    {
        readonly Process _process;

        public CouponServer(string couponsFile)
        {
            // Port 0 makes the OS assign a free port, which is released again so the child can
            // bind it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var dll = Path.Combine(AppContext.BaseDirectory, "CouponServer.dll");
            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port} --coupons \"{couponsFile}\" --parent {System.Environment.ProcessId}")
            {
                RedirectStandardOutput = true
            });
            _process.StandardOutput.ReadLine();
            AppSettings.SaveString("CouponServer", $"http://127.0.0.1:{port}");
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }
    }
}
