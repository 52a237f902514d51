using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SelneRia.UI;
using Xunit;

namespace SelneRia.Web.Tests
{
    /// <summary>
    /// Starts the website stand-in on a free port with a fresh data folder and loads its
    /// website.xml into WebsiteUrls, as the program does at start; stops it at the end.
    /// </summary>
    public class WebServerFixture : IDisposable
    {
        public readonly DnsEndPoint EndPoint;
        readonly Process server;

        public WebServerFixture()
        {
            // Binding port 0 lets the system pick a free port; the listener is stopped at once so
            // the server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/WebServer/bin/Debug/WebServer.exe"));
            string data = Path.Combine(Path.GetTempPath(), "SelneRia.Web.Tests." + Guid.NewGuid().ToString("N"));
            server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, data)) { UseShellExecute = false, RedirectStandardOutput = true });
            // The first output line is the ready signal, and reading it blocks until the server
            // writes it.
            Assert.StartsWith("Listening on", server.StandardOutput.ReadLine());
            // The rest of the output is drained in the background so the server never blocks on a
            // full output pipe.
            server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);

            EndPoint = new DnsEndPoint("127.0.0.1", port);
            // Tests that read WebsiteUrls.Default without loading it themselves rely on this en-US
            // load.
            WebsiteUrls.Default.LoadFrom(WebsiteXmlDocument.CreateFrom(EndPoint, CultureInfo.GetCultureInfo("en-US")));
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }

    public class WebJobsTests : IClassFixture<WebServerFixture>
    {
        readonly WebServerFixture fixture;

        public WebJobsTests(WebServerFixture fixture)
        {
            this.fixture = fixture;
        }

        static void SignIn(string email, string password)
        {
            SessionManager.Default.Email = email;
            SessionManager.Default.Password = password;
            SessionManager.Default.Login();
        }

        [Fact]
        public void Website_LoadsFromServer_WithCultureFallbackAndCategoriesPerRegion()
        {
            Assert.True(InternetHelper.IsConnectionAvailable());

            var zh = WebsiteXmlDocument.CreateFrom(fixture.EndPoint, CultureInfo.GetCultureInfo("zh-CN"));
            // zh-CN gets its own display name, while fr-FR falls back to the English one.
            Assert.Equal("首页", zh.Website.GetCategory("home").DisplayName);
            var fr = WebsiteXmlDocument.CreateFrom(fixture.EndPoint, CultureInfo.GetCultureInfo("fr-FR"));
            Assert.Equal("Home", fr.Website.GetCategory("home").DisplayName);

            WebsiteUrls.Default.LoadFrom(fr);
            // The expected URLs use a different host from the endpoint the document was read from,
            // but the same port.
            string baseUrl = "http://www.vendor.example:" + fixture.EndPoint.Port + "/";
            Assert.Equal(baseUrl + "api/member/login", WebsiteUrls.Default.ApiUrl_MemberLogin.ToString());
            Assert.Equal(baseUrl + "page/home", WebsiteUrls.Default.WebsiteHome.Url.ToString());
            // Both regions share home, resources and video, and each adds its own categories after
            // them.
            Assert.Equal(new[] { "home", "resources", "video", "community", "ryu" },
                WebsiteUrls.Default.GetCategories((uint)RegionId.Retail_RYU).Select(c => c.Name));
            Assert.Equal(new[] { "home", "resources", "video", "japan" },
                WebsiteUrls.Default.GetCategories((uint)RegionId.Japan).Select(c => c.Name));
        }

        [Fact]
        public void Session_SignsInReadsAccountAndSignsOut()
        {
            int changes = 0;
            EventHandler counter = (s, e) => changes++;
            // The handler is removed in finally, so the shared SessionManager.Default keeps no
            // counter from this test.
            SessionManager.Default.MemberChanged += counter;
            try
            {
                SignIn("demo@example.com", "demo123");
                Assert.True(SessionManager.Default.IsLogon);
                var info = SessionManager.Default.LogonInformation;
                Assert.Equal(1001L, info.UserId);
                Assert.Equal("Demo Member", info.DisplayName);
                Assert.Equal(12.50m, info.AmountUSD);
                Assert.Equal(120, info.Points);
                // The account read at sign-in is the same object that LocalUserManager holds as
                // its current user.
                Assert.Same(info, LocalUserManager.Default.CurrentUser);

                Assert.True(SessionManager.Default.CheckLogin());
                // While this member is signed in, CheckLogin with another member's e-mail is
                // false.
                Assert.False(SessionManager.Default.CheckLogin("vip@example.com"));

                SessionManager.Default.Logout();
                Assert.False(SessionManager.Default.IsLogon);
                Assert.False(SessionManager.Default.CheckLogin(null));
                // The calls made since subscribing raise MemberChanged five times in total.
                Assert.Equal(5, changes);
            }
            finally
            {
                SessionManager.Default.MemberChanged -= counter;
            }
        }

        [Fact]
        public void Session_WrongPassword_RefusedWithServerMessage()
        {
            // The server's own code and message arrive in the RequestException, and the refused
            // sign-in leaves no session.
            var ex = Assert.Throws<RequestException>(() => SignIn("demo@example.com", "wrong-password"));
            Assert.Equal(ResponseCode.ErrorParameters, ex.Code);
            Assert.Equal("Wrong e-mail or password.", ex.Message);
            Assert.False(SessionManager.Default.IsLogon);
        }

        [Fact]
        public void ChangePassword_EndsSession_NewPasswordSignsIn()
        {
            SignIn("vip@example.com", "vip12345");
            var ex = Assert.Throws<RequestException>(() => new MemberChangePasswordRequest().Request("vip@example.com", "not-the-old", "vip54321"));
            Assert.Equal("The old password is wrong.", ex.Message);

            // The change succeeds and ends the session; from then on the old password is refused
            // and only the new one signs in.
            new MemberChangePasswordRequest().Request(LocalUserManager.Default.CurrentUser.Email, "vip12345", "vip54321");
            Assert.False(SessionManager.Default.IsLogon);
            Assert.Throws<RequestException>(() => SignIn("vip@example.com", "vip12345"));
            SignIn("vip@example.com", "vip54321");
            Assert.True(SessionManager.Default.LogonInformation.IsVIP);
            SessionManager.Default.Logout();
        }

        [Fact]
        public void License_Refused()
        {
            SignIn("demo@example.com", "demo123");
            // Fresh random ids and the Retail region: a signed-in ordinary member is refused with
            // AccessDenied.
            var ex = Assert.Throws<RequestException>(() => new LicenseRequest().Request(Guid.NewGuid(), Guid.NewGuid(), (uint)RegionId.Retail));
            Assert.Equal(ResponseCode.AccessDenied, ex.Code);
            SessionManager.Default.Logout();
        }
    }
}
