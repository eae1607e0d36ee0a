/*
 * A fixture shared by both test classes. It starts shop_service.py on a free port, routes all
 * default-proxy web requests through it, and moves the working directory to a per-port temp
 * folder. It then creates the database, saves url and loads banben_Array. The config file stays
 * beside the assembly, so settings carry over between runs.
 */
using LiaoTianFu;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LiaoTianFu.Tests
{
    /// <summary>
    /// Runs stubs/shop_service.py on a free port as the proxy for the program's http addresses, in a
    /// fresh working folder (Log and the database land there).
    /// </summary>
    public class TestEnv : IDisposable
    {
        private readonly Process server;

        public TestEnv()
        {
            // Port 0 lets the OS choose a free port, which is released so the Python process can
            // bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shop_service.py");
            server = Process.Start(new ProcessStartInfo("python3", script + " " + port) { UseShellExecute = false });
            // Polls up to 100 × 100 ms, 10 s; setup continues even if the port never answers.
            for (int i = 0; i < 100 && !Listening(port); i++)
            {
                Thread.Sleep(100);
            }
            // Absolute http addresses in the program reach the local service through this proxy,
            // without changing their host names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            string dir = Path.Combine(Path.GetTempPath(), "LiaoTianFu.Tests." + port);
            Directory.CreateDirectory(dir);
            // Relative paths, such as the Log folder, now resolve inside this folder.
            Environment.CurrentDirectory = dir;
            SQLiteHelper.CreateDataBase();
            Helper.SaveValue("url", "http://www.shopservice.example/app/open/weidian/api.php");
            // Fills GlobalParams.banben_Array, which uploads and the unbind form read.
            Helper.ShiFouGengXin();
        }

        private static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", port)) { return true; }
            }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// A one-time code from the stand-in's authorize page, as the shop's user gets it.
        /// </summary>
        public static string NewCode(string shop)
        {
            string page = new WebClient().DownloadString("http://oauth.open.weidian.com/oauth2/authorize?appkey=&state=0&shop=" + shop);
            // Takes the word characters after id="code">; an unmatched page yields "".
            return Regex.Match(page, "id=\"code\">(\\w+)<").Groups[1].Value;
        }

        public void Dispose()
        {
            // Only the service process is stopped; the temp folder and config values remain.
            server.Kill();
        }
    }

    /// <summary>
    /// Links the fixture to the "shop service" collection, so both test classes share one TestEnv
    /// instance.
    /// </summary>
    [CollectionDefinition("shop service")]
    public class ShopServiceCollection : ICollectionFixture<TestEnv> { }
}
