/*
 * Base for XML-backed document files. Subclasses supply ToXml and FromXml, while this class
 * handles the file wrapper and offers typed readers over string settings. Save writes a UTF-8
 * document whose root has the configured element name, the class namespace and version "1.0", and
 * ToXml fills it without sources. Load accepts only a root with that exact name and version before
 * handing it to FromXml.
 */
using SelneRia.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace SelneRia.AdminTools
{
	public abstract class DocumentFile
	{
		public const string NamespaceURI = "http://schemas.belvotec.com/rcplus/2014";
		/// <summary>
		/// Keys match case-insensitively, so "Mode" and "mode" name the same setting.
		/// </summary>
		protected readonly Dictionary<string, string> settings;

		protected readonly string RootElementName = "file";

		public DocumentFile(string basePath, string rootElementName)
		{
			this.BasePath = basePath;
			this.RootElementName = rootElementName;

			this.settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		public abstract void ToXml(XmlElement elemResource, bool includeSources = false);

		public abstract void FromXml(XmlElement elemResource);

		protected string GetValueString(Dictionary<string, string> settings, string key, string defaultValue)
		{
			if (!settings.ContainsKey(key))
			{
				return defaultValue;
			}
			return settings[key];
		}

		/// <summary>
		/// A missing key, or text that bool.TryParse rejects, yields the default, so "yes" or "1"
		/// read as defaultValue.
		/// </summary>
		protected bool GetValueBoolean(Dictionary<string, string> settings, string key, bool defaultValue)
		{
			if (!settings.ContainsKey(key))
			{
				return defaultValue;
			}
			bool tmp;
			if (!bool.TryParse(settings[key], out tmp))
			{
				return defaultValue;
			}
			return tmp;
		}

		/// <summary>
		/// Reads decimal text in the current culture's format, or hex after a 0x/0X prefix; for
		/// example, "0x1F" gives 31. Null, blank or unparsable text gives defaultValue.
		/// </summary>
		protected long GetValueInt64(Dictionary<string, string> settings, string key, long defaultValue)
		{
			if (!settings.ContainsKey(key))
			{
				return defaultValue;
			}
			if (settings[key] == null)
			{
				return defaultValue;
			}
			string value = settings[key].Trim();
			if (string.IsNullOrEmpty(value))
			{
				return defaultValue;
			}
			long tmp;
			// NumberStyles.Number allows group separators and surrounding spaces, so in a culture
			// using commas, "1,000" reads as 1000.
			var numberStyle = NumberStyles.Number;
			if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				value = value.Substring(2);
				numberStyle = NumberStyles.HexNumber;
			}
			if (!long.TryParse(value, numberStyle, CultureInfo.CurrentCulture.NumberFormat, out tmp))
			{
				return defaultValue;
			}
			return tmp;
		}

		protected int GetValueInt32(Dictionary<string, string> settings, string key, int defaultValue)
		{
			return (int)GetValueInt64(settings, key, (long)defaultValue);
		}

		protected byte GetValueInt8(Dictionary<string, string> settings, string key, byte defaultValue)
		{
			return (byte)GetValueInt64(settings, key, (long)defaultValue);
		}

		#region 属性/方法

		public Dictionary<string, string> Settings
		{
			get { return settings; }
		}

		public void Load(string fileName)
		{
			if (string.IsNullOrEmpty(fileName)) throw new ArgumentException("", "fileName");
			if (!File.Exists(fileName)) throw new FileNotFoundException("", fileName);

			// Load file.
			var xmlDoc = new XmlDocument();
			// With no resolver set, external DTDs and entities named in the file are not fetched.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(fileName);

			var xmlRoot = xmlDoc.DocumentElement;
			// The root name is compared exactly, and the version attribute must be the literal
			// "1.0". The messages report an incorrect production-file format or version.
			if (xmlRoot == null || xmlRoot.Name != this.RootElementName)
				throw new Exception("生产文件格式不正确。");
			if (xmlRoot.GetAttribute("version") != "1.0")
				throw new FormatException("生产文件版本不正确。");

			// From xml.
			this.FromXml(xmlRoot);
		}

		public void Save(string fileName)
		{
			// Save
			var xmlDoc = new XmlDocument();
			var xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
			xmlDoc.AppendChild(xmlDeclaration);

			var xmlRoot = xmlDoc.CreateElement(this.RootElementName, DocumentFile.NamespaceURI);
			xmlRoot.SetAttribute("version", "1.0");
			xmlRoot.SetAttribute("xmlns", DocumentFile.NamespaceURI);
			xmlDoc.AppendChild(xmlRoot);

			// Passing false leaves sources out of the saved file.
			this.ToXml(xmlRoot, false);

			xmlDoc.Save(fileName);

		}

		public string BasePath { get; private set; }

		#endregion

		#region 非公开的属性

		/// <summary>
		/// Logger
		/// </summary>
		private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


		#endregion
	}
}
