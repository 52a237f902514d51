/*
 * Writes and reads a Windows file association under HKEY_CLASSES_ROOT. Registration creates a
 * class key named from the extension, holding the description, a DefaultIcon value and a
 * Shell\Open\Command line, then points the extension key at that class. The two readers rebuild
 * the same class name and strip the fixed argument suffix back off the command. Registry or lookup
 * failures are logged and swallowed, so no exception reaches the caller.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using Common.Logging;

namespace Brivono
{
	/// <summary>
	/// 文件类型
	/// </summary>
	public class FileTypeRegInfo
	{
		/// <summary>
		/// 扩展文件名
		/// </summary>
		public string ExtendName { get; private set; }

		/// <summary>
		/// 文件类型说明
		/// </summary>
		public string Description { get; private set; }

		/// <summary>
		/// 图标路径
		/// </summary>
		public string IcoPath { get; private set; }

		/// <summary>
		/// 打开此文件的程序路径
		/// </summary>
		public string ExePath { get; private set; }


		public FileTypeRegInfo()
		{ }


		public FileTypeRegInfo(string ext, string icon, string fileName, string desc)
		{
			this.ExtendName = ext;
			this.IcoPath = icon;
			this.ExePath = fileName;
			this.Description = desc;
		}
	}

	/// <summary>
	/// 文件类型关联操作类
	/// </summary>
	public class FileTypeRegister
	{
		private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Appended after a space to the program path, so the shell passes the opened file in this
		/// argument; readers strip exactly Arguments.Length + 1 characters back off.
		/// </summary>
		private const string Arguments = "file=\"%1\"";

		private FileTypeRegister()
		{ }


		/// <summary>
		/// 注册文件类型
		/// </summary>
		public static void RegisterFileType(FileTypeRegInfo regInfo)
		{
			try
			{
				// Class key name: ".log" and "log" both become "LOG_FileType".
				string name = regInfo.ExtendName.TrimStart('.').ToUpper() + "_FileType";

				RegistryKey key = Registry.ClassesRoot.CreateSubKey(name);
				key.SetValue("", regInfo.Description);

				key.CreateSubKey("DefaultIcon").SetValue("", regInfo.IcoPath);

				key.CreateSubKey("Shell").CreateSubKey("Open").CreateSubKey("Command").SetValue("", regInfo.ExePath + " " + Arguments);
				key.Close();

				// Written after the class key, this links the extension to the class through its
				// default value.
				RegistryKey extKey = Registry.ClassesRoot.CreateSubKey(regInfo.ExtendName);
				extKey.SetValue("", name);
				extKey.Close();
			}
			catch (Exception e)
			{
				log.Error("Failed to register file type.", e);
			}
		}

		/// <summary>
		/// 根据文件的扩展名称取得相关信息
		/// </summary>
		/// <param name="extendName">扩展名称 （带点"."）</param>
		public static FileTypeRegInfo GetFileTypeRegInfo(string extendName)
		{
			// A missing extension key gives null before any class lookup; a missing class key or
			// subkey raises inside the try and also ends in null.
			if (Registry.ClassesRoot.OpenSubKey(extendName) == null)
			{
				return null;
			}

			try
			{
				string name = extendName.TrimStart('.').ToUpper() + "_FileType";
				var key = Registry.ClassesRoot.OpenSubKey(name);

				var description = key.GetValue("").ToString();
				var icoPath = key.OpenSubKey("DefaultIcon").GetValue("").ToString();

				var cmd = key.OpenSubKey("Shell").OpenSubKey("Open").OpenSubKey("Command").GetValue("").ToString();
				// Example: the path C:\app.exe (10 characters) plus a space and the 9-character
				// Arguments gives a 20-character command, and cutting the last 10 leaves the path.
				var exePath = cmd.Substring(0, cmd.Length - (Arguments.Length + 1));

				return new FileTypeRegInfo(extendName, icoPath, exePath, description);
			}
			catch (Exception e)
			{
				log.Error("Failed to get registered file type.", e);
				return null;
			}
		}

		/// <summary>
		/// 检查扩展名是否已注册，且注册路径与指定路径一致。
		/// </summary>
		/// <param name="extendName">扩展名称 （带点"."）</param>
		/// <param name="exePath">应用程序路径（与打开此扩展名关联的应用程序）</param>
		public static bool FileTypeRegistered(string extendName, string exePath)
		{
			// Only the class key's command is compared; the extension key's default value is not
			// read.
			if (Registry.ClassesRoot.OpenSubKey(extendName) == null)
			{
				return false;
			}

			try
			{
				string name = extendName.TrimStart('.').ToUpper() + "_FileType";
				var cmd = Registry.ClassesRoot.OpenSubKey(name).OpenSubKey("Shell").OpenSubKey("Open").OpenSubKey("Command").GetValue("").ToString();

				// The path comparison ignores case, so C:\App.exe matches c:\app.exe.
				if (!string.Equals(cmd.Substring(0, cmd.Length - (Arguments.Length + 1)), exePath, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			catch (Exception e)
			{
				log.Error("Failed to check registered file type.", e);
				return false;
			}

			return true;
		}
	}
}
