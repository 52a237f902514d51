// Stand-in for the product's website server. A console program on HttpListener bound to
// 127.0.0.1 that serves from a data folder it keeps:
//   mono WebServer.exe PORT DATADIR [HOST ...]
// At each start it writes DATADIR/website.xml and website.zh-CN.xml, the site description that
// the program loads (baseUrl points back at this server as www.vendor.example:PORT, a host that
// the program's browser lets through and the hosts file points here: every category and
// interface URL is relative to it). Requests go through a table of handlers by path
// (Server.Routes, filled by the Add...Routes methods of the files beside this one); /page/...
// answers a plain web page, and any other GET path is served as a file from DATADIR. Interface
// replies are XML:
//   <response><code>N</code><message>..</message><redirectUri>..</redirectUri><data>..</data></response>
// with N a Code value below (0 = success). The session is the cookie RCXSESSID.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace WebServer
{
	/// <summary>
	/// The reply codes on the wire.
	/// </summary>
	public enum Code
	{
		Success = 0,
		ErrorParameters = 1,
		BadResponseData = 2,
		NoResult = 3,
		AccessDenied = 4,
	}

	/// <summary>
	/// One request: its form (query and url-encoded body together) and its session id.
	/// </summary>
	public class Call
	{
		public HttpListenerContext Context;
		public NameValueCollection Form;
		public string SessionId;
	}

	/// <summary>
	/// Returns the reply XML, or null when it has written the response itself.
	/// </summary>
	public delegate string Handler(Call call);

	public partial class Server
	{
		public readonly string DataDir;
		public readonly string BaseUrl;
		/// <summary>
		/// Handlers by path. They run one at a time, so they share the server's state unlocked.
		/// </summary>
		public readonly Dictionary<string, Handler> Routes = new Dictionary<string, Handler>(StringComparer.OrdinalIgnoreCase);
		readonly HttpListener listener = new HttpListener();

		public Server(int port, string dataDir, params string[] hosts)
		{
			DataDir = Path.GetFullPath(dataDir);
			BaseUrl = "http://www.vendor.example:" + port + "/";
			Directory.CreateDirectory(DataDir);
			WriteWebsite();
			AddMemberRoutes();
			AddCatalogueRoutes();
			AddSettingsRoutes();
			AddAdminRoutes();
			AddFirmwareRoutes();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Prefixes.Add(BaseUrl);
			foreach (var host in hosts) listener.Prefixes.Add("http://" + host + ":80/");
		}

		static void Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: WebServer.exe PORT [DATADIR [HOST ...]]");
				Environment.Exit(2);
			}
			new Server(int.Parse(args[0]), args.Length > 1 ? args[1] : "webdata", args.Skip(2).ToArray()).Run();
		}

		public void Run()
		{
			listener.Start();
			// Whoever starts the server waits for this line.
			Console.WriteLine("Listening on " + BaseUrl);
			while (true)
			{
				var context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Serve(context));
			}
		}

		void Serve(HttpListenerContext context)
		{
			var response = context.Response;
			try
			{
				var call = new Call { Context = context, Form = ReadForm(context.Request) };
				var cookie = context.Request.Cookies["RCXSESSID"];
				call.SessionId = cookie != null ? cookie.Value : Guid.NewGuid().ToString("N");
				if (cookie == null)
					response.AppendCookie(new Cookie("RCXSESSID", call.SessionId, "/"));

				string path = context.Request.Url.AbsolutePath;
				Handler handler;
				if (Routes.TryGetValue(path, out handler))
				{
					string reply;
					lock (Routes) reply = handler(call);
					if (reply != null) Send(response, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(reply));
				}
				else if (path.StartsWith("/resource", StringComparison.OrdinalIgnoreCase))
				{
					ServeResource(context);
				}
				else if (path.StartsWith("/page/", StringComparison.OrdinalIgnoreCase))
				{
					Send(response, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(Page(path)));
				}
				else
				{
					string file = Path.Combine(DataDir, Uri.UnescapeDataString(path.TrimStart('/')));
					if (File.Exists(file))
						Send(response, file.EndsWith(".xml") ? "text/xml; charset=utf-8" : "application/octet-stream", File.ReadAllBytes(file));
					else
						response.StatusCode = 404;
				}
				Console.WriteLine("{0} {1} {2}", context.Request.HttpMethod, context.Request.Url.PathAndQuery, response.StatusCode);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				response.StatusCode = 500;
			}
			finally
			{
				try { response.Close(); } catch (Exception) { }
			}
		}

		static NameValueCollection ReadForm(HttpListenerRequest request)
		{
			var form = HttpUtility.ParseQueryString(request.Url.Query);
			if (request.HasEntityBody)
			{
				using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
					form.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
			}
			return form;
		}

		public static void Send(HttpListenerResponse response, string contentType, byte[] body)
		{
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}

		/// <summary>
		/// The reply envelope; dataXml is the inner XML of its data element.
		/// </summary>
		public static string Reply(Code code, string message, string dataXml = null, string redirectUri = "")
		{
			var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><response>");
			sb.AppendFormat("<code>{0}</code><message>{1}</message><redirectUri>{2}</redirectUri>",
				(int)code, SecurityElementEscape(message), SecurityElementEscape(redirectUri));
			if (dataXml != null) sb.Append("<data>").Append(dataXml).Append("</data>");
			return sb.Append("</response>").ToString();
		}

		static string SecurityElementEscape(string s)
		{
			return System.Security.SecurityElement.Escape(s ?? "");
		}

		/// <summary>
		/// A plain page for the site's categories and member pages. It carries the element
		/// "rcx" by which the program's browser knows one of the site's own pages, with the
		/// page's category (the first part of its path).
		/// </summary>
		static string Page(string path)
		{
			string title = HttpUtility.HtmlEncode(path.Substring("/page/".Length));
			return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + title + "</title></head>" +
				"<body><div id=\"rcx\" data-category=\"" + title.Split('/')[0] + "\"><h1>" + title + "</h1><p>Website stand-in page.</p></div></body></html>";
		}

		#region website.xml

		/// <summary>
		/// [English|中文] stands for the display text of the file's language.
		/// </summary>
		const string WebsiteTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<website xmlns=""http://schemas.belvotec.com/rcplus/2014"">
  <version>1.0.0.0</version>
  <timestamp>2024-01-01T00:00:00</timestamp>
  <name>[English|中文]</name>
  <language>{language}</language>
  <baseUrl>{baseUrl}</baseUrl>
  <categories>
    <category name=""home"" displayName=""[Home|首页]"" url=""page/home"" icon=""home"">
      <category name=""news"" displayName=""[News|新闻]"" url=""page/home/news"" icon=""picture"" />
      <category name=""about"" displayName=""[About|关于]"" url=""page/home/about"" icon=""contact"" />
    </category>
    <category name=""resources"" displayName=""[Sound Store|音效商店]"" url=""page/resources"" icon=""store"">
      <category name=""engines"" displayName=""[Engines|引擎]"" url=""page/resources/engines"" icon=""engine"" />
    </category>
    <category name=""video"" displayName=""[Videos|视频]"" url=""page/video"" icon=""video"" />
  </categories>
  <categories channelId=""0x00010000"">
    <category name=""community"" displayName=""[Community|社区]"" url=""page/retail/community"" icon=""contact"" />
  </categories>
  <categories channelId=""0x00010001"">
    <category name=""ryu"" displayName=""[RYU Products|RYU 产品]"" url=""page/retail/ryu"" icon=""product"" />
  </categories>
  <categories channelId=""0x00020000"">
    <category name=""lorbeno"" displayName=""[LorbeNo Store|LorbeNo 商店]"" url=""page/lorbeno"" icon=""store"" />
  </categories>
  <categories channelId=""0x00800000"">
    <category name=""japan"" displayName=""[Japan Store|日本商店]"" url=""page/japan"" icon=""store"" />
  </categories>
  <interfaces>
    <interface name=""rcx.member"" url=""page/member"" />
    <interface name=""rcx.member.spends"" url=""page/member/spends"" />
    <interface name=""rcx.help"" url=""page/help"" />
    <interface name=""rcx.checkcode.get"" url=""api/checkcode"" />
    <interface name=""rcx.member.login"" url=""api/member/login"" />
    <interface name=""rcx.member.rcfanslogin"" url=""api/member/rcfanslogin"" />
    <interface name=""rcx.member.register"" url=""page/member/register"" />
    <interface name=""rcx.member.account"" url=""api/member/account"" />
    <interface name=""rcx.member.logout"" url=""api/member/logout"" />
    <interface name=""rcx.member.resetpassword"" url=""page/member/resetpassword"" />
    <interface name=""rcx.member.changepassword"" url=""api/member/changepassword"" />
    <interface name=""rcx.license.get"" url=""api/license/get"" />
    <interface name=""rcx.pay.resource.get"" url=""api/pay/resource"" />
    <interface name=""rcx.services"" url=""services/"" />
    <interface name=""rcx.search"" url=""page/search?keywords={keywords}"" />
    <interface name=""rcx.member.login2"" url=""page/member/login?forward={forward}"" />
    <interface name=""rcx.member.logout2"" url=""page/member/logout?forward={forward}"" />
    <interface name=""rcx.member.checkname"" url=""api/member/checkname?username={username}"" />
    <interface name=""rcx.member.checkemail"" url=""api/member/checkemail?email={email}"" />
    <interface name=""rcx.member.checknickname"" url=""api/member/checknickname?nickname={nickname}"" />
  </interfaces>
</website>
";

		void WriteWebsite()
		{
			string[][] files = { new[] { "website.xml", "en-US", "1" }, new[] { "website.zh-CN.xml", "zh-CN", "2" } };
			foreach (var f in files)
			{
				string xml = Regex.Replace(WebsiteTemplate, @"\[([^|\]]*)\|([^\]]*)\]", m => m.Groups[int.Parse(f[2])].Value);
				xml = xml.Replace("{language}", f[1]).Replace("{baseUrl}", BaseUrl);
				File.WriteAllText(Path.Combine(DataDir, f[0]), xml, new UTF8Encoding(false));
			}
		}

		#endregion
	}
}
