/*
 * Holds process-wide application settings behind a Default instance created on first use. The
 * constructor reads a shared settings XML file, picks the data home folder, creates that folder
 * and its All Users subfolder, chooses the server end point, and rewrites the XML when it is
 * missing or out of date. Path properties then derive subfolders of that home and create them on
 * access. The class also loads a bundled font when a requested family is not installed, and uses a
 * named system mutex to tell whether another instance is running.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace SelneRia
{
	public class GlobalSettings
	{
		#region 自定义字体
		private PrivateFontCollection fontCollection = null;
		private Dictionary<string, FontFamily> dicFontFamilies = null;
		/// <summary>
		/// Skips the file when it is absent or when the system already resolves fontName to a
		/// family of that name, so the private collection only gains fonts the system lacks.
		/// </summary>
		private void InstallFont(string fontName, string fontFile)
		{
			fontFile = Path.Combine(StartupPath, fontFile);
			if (!File.Exists(fontFile))
				return;

			// GDI+ substitutes another family when a name is not installed, so comparing the
			// resulting name with the requested one shows whether the font already exists.
			using (var font = new Font(fontName, 12, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				if (font.Name == fontName)
					return;
			}

			fontCollection.AddFontFile(fontFile);
		}

		private unsafe void InstallFont(string fontName, byte[] fontData)
		{
			using (var font = new Font(fontName, 12, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				if (font.Name == fontName)
					return;
			}

			fixed (byte* p = fontData)
			{
				this.fontCollection.AddMemoryFont((IntPtr)p, fontData.Length);
			}
		}

		public Font GetFont(string familyName, float emSize, FontStyle style)
		{
			return GetFont(familyName, emSize, style, GraphicsUnit.Point);
		}

		public Font GetFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
		{
			var result = new Font(familyName, emSize, style, unit);
			// This is the same substitution check: an installed family is returned at once,
			// without touching the private collection.
			if (result.FontFamily.Name == familyName)
				return result;

			// The private collection is built only once, on the first request for a family the
			// system lacks. Later requests only look in the dictionary, which ignores case.
			if (fontCollection == null)
			{
				fontCollection = new PrivateFontCollection();
				dicFontFamilies = new Dictionary<string, FontFamily>(StringComparer.OrdinalIgnoreCase);

				// 加载TTF字体
				InstallFont("Fette Engschrift", @"data\fonts\Fette Engschrift.TTF");

				foreach (var item in fontCollection.Families)
				{
					dicFontFamilies.Add(item.Name, item);
				}
			}

			// A family that is neither installed nor bundled yields null, so callers must handle a
			// null Font.
			if (!dicFontFamilies.ContainsKey(familyName))
				return null;

			result = new Font(dicFontFamilies[familyName], emSize, style, unit);
			return result;
		}
		#endregion 自定义字体

		static GlobalSettings instance = null;
		const string KEY_FOLDERNAME = "Galdanix Files";

		static string startupPath;
		/// <summary>
		/// The first access to Default runs the constructor, with all its file and folder work.
		/// </summary>
		public static GlobalSettings Default
		{
			get
			{
				if (instance == null)
					instance = new GlobalSettings();

				return instance;
			}
		}

		public static string StartupPath
		{
			get
			{
				return startupPath;
			}
		}

		/// <summary>
		/// In design-time use, for example inside a forms designer, a fixed folder replaces the
		/// startup path.
		/// </summary>
		static GlobalSettings()
		{
			startupPath = Application.StartupPath;

			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
			{
				startupPath = @"C:\work\rcx\src\Windows\bin\Debug";
			}
			else
			{
				startupPath = Application.StartupPath;
			}
		}

		readonly string SettingXmlFileName = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Brivono", "RCPlus",
			"settings.xml");

		/// <summary>
		/// Maps a settings document whose root element is named settings. It holds
		/// userDataSet/userDataSavePath and a server element written as host:port, all in
		/// NamespaceURI.
		/// </summary>
		class AppSettingFile
		{
			public const string NamespaceURI = "http://schemas.belvotec.com/rcplus/2014";

			readonly string userDataSavePath;
			DnsEndPoint serverEndPoint;

			public AppSettingFile(string userDataSavePath, DnsEndPoint serverEndPoint)
			{
				this.userDataSavePath = userDataSavePath;
				this.serverEndPoint = serverEndPoint;
			}

			public string UserDataSavePath
			{
				get
				{
					return userDataSavePath;
				}
			}

			public DnsEndPoint ServerEndPoint
			{
				get
				{
					return serverEndPoint;
				}
				set
				{
					serverEndPoint = value;
				}
			}

			public static AppSettingFile FromXml(string fileName)
			{
				if (!File.Exists(fileName))
					throw new FileNotFoundException("AppSettingFile 配置文件不存在", fileName);

				var doc = new XmlDocument();
				var ns = new XmlNamespaceManager(doc.NameTable);
				ns.AddNamespace("m", NamespaceURI);

				try
				{
					doc.Load(fileName);
				}
				catch (Exception ex)
				{
					throw new Exception("载入配置文件失败：" + ex.Message);
				}

				var root = doc.DocumentElement;
				if (root == null || root.Name != "settings")
					throw new Exception("配置文件格式不正确。");

				// userDataSavePath stays null when userDataSet is absent and becomes empty when
				// only its child is absent. The constructor treats both cases alike.
				string userDataSavePath = null;
				var userDataSetElement = root.SelectSingleNode("m:userDataSet", ns) as XmlElement;
				if (userDataSetElement != null)
				{
					var savePathElement = userDataSetElement.SelectSingleNode("m:userDataSavePath", ns) as XmlElement;
					userDataSavePath = savePathElement == null ? "" : savePathElement.InnerText;
				}

				var serverElement = root.SelectSingleNode("m:server", ns) as XmlElement;
				var serverEndPoint = serverElement == null ? null : DnsEndPointParse(serverElement.InnerText);

				return new AppSettingFile(userDataSavePath, serverEndPoint);
			}

			private static DnsEndPoint DnsEndPointParse(string str)
			{
				if (str == null)
					return null;

				// Splits on every colon: "host:8080" gives host and 8080, text without a colon
				// gives null, a non-numeric port gives null, and any parts after the second are
				// ignored. A port outside the valid range makes the DnsEndPoint constructor throw.
				string[] parts = str.Split(new char[] { ':' });
				if (parts.Length < 2)
					return null;

				string host = parts[0];
				int port;
				if (!int.TryParse(parts[1], out port))
					return null;

				return new DnsEndPoint(host, port);
			}

			private static string DnsEndPointToString(DnsEndPoint endPoint)
			{
				if (endPoint == null)
					return null;

				return string.Format("{0}:{1}", endPoint.Host, endPoint.Port);
			}

			public void WriteXml(string fileName)
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));

				var doc = new XmlDocument();
				var declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
				doc.AppendChild(declaration);

				var root = doc.CreateElement("settings", NamespaceURI);
				root.SetAttribute("xmlns", NamespaceURI);
				doc.AppendChild(root);

				var userDataSetElement = root.AppendChild(doc.CreateElement("userDataSet", NamespaceURI)) as XmlElement;
				var savePathElement = userDataSetElement.AppendChild(doc.CreateElement("userDataSavePath", NamespaceURI)) as XmlElement;
				savePathElement.InnerText = userDataSavePath;

				var serverElement = root.AppendChild(doc.CreateElement("server", NamespaceURI)) as XmlElement;
				serverElement.InnerText = DnsEndPointToString(serverEndPoint);

				doc.Save(fileName);
			}
		}

		/// <summary>
		/// The order matters. The XML is read first because the home folder and server may come
		/// from it, folders are created before any path is derived, and the file is rewritten last
		/// with the final values. Any error while reading the file is swallowed and treated as no
		/// file.
		/// </summary>
		GlobalSettings()
		{
			AppSettingFile appSettingFile = null;
			try
			{
				if (File.Exists(SettingXmlFileName))
				{
					appSettingFile = AppSettingFile.FromXml(SettingXmlFileName);
				}
			}
			catch (Exception)
			{
				appSettingFile = null;
			}

			// In an interactive session the home is a subfolder of the user's Personal folder
			// whenever that folder exists. A saved userDataSavePath is used only when it does not
			// exist or the session is non-interactive, and the last fallback is Common Documents.
			if (Environment.UserInteractive)
			{
				var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
				{
					path = Path.Combine(path, KEY_FOLDERNAME, "RCPlus");
				}
				else
				{
					path = null;
				}

				this.rcxHomePath = path;
			}

			if (string.IsNullOrEmpty(rcxHomePath))
			{
				if (appSettingFile == null || string.IsNullOrEmpty(appSettingFile.UserDataSavePath))
					rcxHomePath = Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), KEY_FOLDERNAME,
						"RCPlus");
				else
					rcxHomePath = appSettingFile.UserDataSavePath;
			}

			if (!Directory.Exists(rcxHomePath))
				Directory.CreateDirectory(rcxHomePath);

			this.allUsersDataPath = Path.Combine(this.rcxHomePath, "All Users");
			if (!Directory.Exists(allUsersDataPath))
				Directory.CreateDirectory(allUsersDataPath);

			// A missing file, or a server element that failed to parse, falls back to
			// Consts.DefaultServer.
			if (appSettingFile == null || appSettingFile.ServerEndPoint == null)
				this.serverEndPoint = Consts.DefaultServer;
			else
				this.serverEndPoint = appSettingFile.ServerEndPoint;

			// The file is rewritten when it is absent or unreadable, or when its saved path
			// differs from the chosen home by ordinal comparison. A different letter case or a
			// trailing separator therefore also triggers a rewrite. Write failures are ignored.
			if (appSettingFile == null || appSettingFile.UserDataSavePath != rcxHomePath)
			{
				try
				{
					string dir = Path.GetDirectoryName(SettingXmlFileName);
					if (!Directory.Exists(dir))
						Directory.CreateDirectory(dir);

					appSettingFile = new AppSettingFile(rcxHomePath, this.serverEndPoint);
					appSettingFile.WriteXml(SettingXmlFileName);
				}
				catch (Exception)
				{
				}
			}
		}

		readonly string rcxHomePath;
		DnsEndPoint serverEndPoint;
		readonly string allUsersDataPath;

		/// <summary>
		/// 调试模式。
		/// </summary>
		volatile bool debugMode = false;

		public bool DebugMode
		{
			get
			{
				return debugMode;
			}
		}

		/// <summary>
		/// 设置调试模式。
		/// </summary>
		public void SetDebugMode(bool value)
		{
			if (debugMode == value)
				return;

			this.debugMode = value;
		}

		/// <summary>
		/// 高级模式。
		/// </summary>
		volatile bool advancedMode = false;

		public bool AdvancedMode
		{
			get
			{
				return advancedMode;
			}
		}

		public void SetAdvancedMode(bool value)
		{
			if (this.advancedMode == value)
				return;

			this.advancedMode = value;
		}

		public DnsEndPoint ServerEndPoint
		{
			get
			{
				return serverEndPoint;
			}
			set
			{
				serverEndPoint = value;
			}
		}

		/// <summary>
		/// Saves the current home path and server end point. Failures are swallowed, so the caller
		/// gets no sign that the file was not written.
		/// </summary>
		public void SaveAppSetting()
		{
			try
			{
				// 创建目录
				string dir = Path.GetDirectoryName(SettingXmlFileName);
				if (!Directory.Exists(dir))
					Directory.CreateDirectory(dir);

				var file = new AppSettingFile(this.rcxHomePath, this.serverEndPoint);
				file.WriteXml(SettingXmlFileName);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 当前用户的数据文件。
		/// </summary>
		public string RCPlusFiles
		{
			// Each path getter below creates its folder when missing, so callers always get an
			// existing directory, but every read touches the disk.
			get
			{
				string path = this.rcxHomePath;
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				return path;
			}
		}

		public string MPToolFiles
		{
			get
			{
				// This folder is a sibling of the home folder: a home of C:\Data\App gives
				// C:\Data\MPTool.
				string path = Path.Combine(Path.GetDirectoryName(this.rcxHomePath), "MPTool");
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				return path;
			}
		}


		/// <summary>
		/// 下载的固件存放路径。
		/// </summary>
		public string DownloadPath
		{
			get
			{
				string path = Path.Combine(this.rcxHomePath, "Downloads");
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				return path;
			}
		}

		public string DownloadTempPath
		{
			get
			{
				string path = Path.Combine(this.rcxHomePath, "Downloads", "temp");
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				return path;
			}
		}

		/// <summary>
		/// 资源缓存目录。
		/// </summary>
		public string ResourceCachePath
		{
			get
			{
				string path = Path.Combine(this.rcxHomePath, "Downloads", "cache");
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				return path;
			}
		}

		/// <summary>
		/// 自动添加的固件文件存放路径。
		/// </summary>
		public string AutomaticallyAddPath
		{
			get
			{
				string path = Path.Combine(this.rcxHomePath, "Automatically Add to RCPlus");
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				return path;
			}
		}

		public string GetUserDataPath(long userId)
		{
			string path = Path.Combine(this.rcxHomePath, userId.ToString());
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);

			return path;
		}

		public string GetLicenseFile(Guid deviceGuid, Guid resourceGuid)
		{
			// Unlike the getters above, this only builds a path and creates nothing. Both GUIDs
			// use the 32-digit lowercase form without hyphens, under All
			// Users\Devices\<device>\Licenses.
			return Path.Combine(Default.AllUsersDataPath, "Devices", deviceGuid.ToString("N").ToLower(), "Licenses",
				resourceGuid.ToString("N").ToLower() + ".lic");
		}

		/// <summary>
		/// 所有用户共用的数据目录。
		/// </summary>
		public string AllUsersDataPath
		{
			get
			{
				return allUsersDataPath;
			}
		}

		public CultureInfo CurrentUICulture { get; set; }

		public IAppSettings AppSettings { get; set; }

		public bool SkipFailedSerialPort { get; set; }


		private const string MUTEXID = "Global\\59FE6CDD-131A-46A2-A34B-16EC1C2F5947";
		private Mutex _mutex;
		private volatile bool isFirstInstance = false;

		/// <summary>
		/// 检查程序是否已经运行
		/// </summary>
		public bool CheckOneInstance()
		{
			// The first call creates the named mutex and asks to own it. The out flag reports
			// whether this process created it, and that answer is cached and returned on later
			// calls. The Global prefix puts the name in the machine-wide namespace, so instances
			// in other sessions are seen too.
			if (_mutex == null)
			{
				bool result;
				_mutex = new Mutex(true, MUTEXID, out result);
				if (result)
				{
					isFirstInstance = true;
					return true;
				}
				else
				{
					isFirstInstance = false;
					return false;
				}
			}

			return isFirstInstance;
		}

		/// <summary>
		/// 释放Mutex
		/// 这个方法一定保证在程序运行没有多个实例的情况下能正确调用,否则会照成mutex对象被释放、
		/// 但仍另一个程序实例仍须该对象运行的的情况下会抛出异常 
		/// </summary>		
		public void CloseMutex()
		{
			if (_mutex == null)
				return;

			try
			{
				// Only the first instance owns the mutex, so only it releases it. ReleaseMutex
				// also throws when called from a thread other than the one that ran
				// CheckOneInstance, and that error is swallowed.
				if (isFirstInstance)
				{
					_mutex.ReleaseMutex();
					_mutex.Close();
				}
				else
				{
					_mutex.Close();
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				try
				{
					_mutex.Close();
				}
				catch (Exception)
				{
				}

				// Clearing the field lets a later CheckOneInstance create a fresh mutex.
				_mutex = null;
			}
		}
	}
}
