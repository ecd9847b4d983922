/*
 * Checks three helpers: UseSoft's list of recent names, the SecurityData RSA round trip, and
 * Tools.GetImage against a local HTTP server that answers one request.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ToolBox.Common;
using ToolBox.DownUnit;
using Xunit;

namespace ToolBox.Tests
{
    public class CommonTests
    {
        [Fact]
        public void UseSoftKeepsTenRecentNamesNewestFirst()
        {
            // Removing the list file makes the empty-list assertion below hold on every run.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UseSoft.txt"));
            Assert.Empty(UseSoft.GetList());
            for (int i = 1; i <= 11; i++)
            {
                UseSoft.Insert("产品" + i);
            }
            UseSoft.Insert("产品5");
            UseSoft.Insert("");
            // Eleven inserts keep only the newest ten, so 产品1 drops out. Re-inserting 产品5 moves it
            // to the front instead of adding a second copy. The empty name changes nothing.
            Assert.Equal(new[] { "产品5", "产品11", "产品10", "产品9", "产品8", "产品7", "产品6", "产品4", "产品3", "产品2" }, UseSoft.GetList());
        }

        [Fact]
        public void RsaDecryptGivesBackWhatRsaEncryptMade()
        {
            Assert.Equal("密码Abc123", SecurityData.RSADecrypt(SecurityData.RSAEncrypt("密码Abc123")));
        }

        [Fact]
        public void GetImageLoadsSchemelessUrlAndGivesNullWhenNothingListens()
        {
            // Binding port 0 makes the system pick a free port. Stopping the probe releases the
            // port for the HttpListener below.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The URL has no scheme, so GetImage must supply one to reach the server.
            string url = "//localhost:" + port + "/a.png";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:" + port + "/");
                listener.Start();
                // Only one BeginGetContext is posted, so the server answers a single request with
                // a 3×2 PNG.
                listener.BeginGetContext(result =>
                {
                    HttpListenerContext context = listener.EndGetContext(result);
                    using (Bitmap bitmap = new Bitmap(3, 2))
                    using (MemoryStream png = new MemoryStream())
                    {
                        bitmap.Save(png, ImageFormat.Png);
                        context.Response.OutputStream.Write(png.ToArray(), 0, (int)png.Length);
                    }
                    context.Response.Close();
                }, null);
                Assert.Equal(new Size(3, 2), Tools.GetImage(url).Size);
            }
            // The listener was disposed, so nothing listens on the port, and GetImage must return
            // null rather than throw.
            Assert.Null(Tools.GetImage(url));
        }
    }
}
