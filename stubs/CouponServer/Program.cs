// Stand-in for the coupon server (coupons.example): on http://127.0.0.1:PORT it answers
// GET /api/coupon/redeemcoupon?key=KEY with the coupon's coins, or -1 for a key it does not hold.
// Coupons are lines "KEY COINS" in the coupons file; a redeemed coupon leaves the file (each is redeemable once).
// It ships with no coupons.  Usage: CouponServer --port 5080 --coupons coupons.txt [--parent PID]
// With --parent it stops when that process is gone (tests pass their own id).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

var port = args.Contains("--port") ? args[Array.IndexOf(args, "--port") + 1] : "5080";
var file = args.Contains("--coupons") ? args[Array.IndexOf(args, "--coupons") + 1] : "coupons.txt";

if (args.Contains("--parent"))
{
    var parent = Process.GetProcessById(int.Parse(args[Array.IndexOf(args, "--parent") + 1]));
    new Thread(() => { parent.WaitForExit(); Environment.Exit(0); }) { IsBackground = true }.Start();
}

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"Coupon server on http://127.0.0.1:{port}/ with the coupons in {Path.GetFullPath(file)}");

while (true)
{
    var context = listener.GetContext();
    var key = context.Request.QueryString["key"] ?? "";
    var lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new();
    var coupon = context.Request.Url.AbsolutePath == "/api/coupon/redeemcoupon" && key != ""
        ? lines.FirstOrDefault(l => l.StartsWith(key + " "))
        : null;
    var answer = "-1";
    if (coupon != null)
    {
        answer = coupon.Substring(key.Length + 1).Trim();
        lines.Remove(coupon);
        File.WriteAllLines(file, lines);
    }
    var body = Encoding.UTF8.GetBytes(answer);
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}
