/*
 * Prints serial-number and error labels through the BarTender print engine, using label templates
 * from the startup path's data\print folder. The static constructor runs before first use and
 * installs the label font from that folder when the system does not already resolve it. Each print
 * call starts an engine, opens the template, fills its named substrings and prints the requested
 * number of identical copies with a 10000 ms wait. It then closes the template without saving and
 * stops the engine.
 */
using System;

using Seagull.BarTender.Print;

namespace SelneRia.AdminTools
{
	public class SerialNumberPrinter
	{
		#region Font Handling

		// Use AddFontResource to install
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "AddFontResourceW", SetLastError = true)]
		public static extern int AddFontResource([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
							string lpFileName);

		/// <summary>
		/// AddFontResource makes the font available for the current session. The last Win32 error
		/// is read right after the call, and any nonzero code is thrown as Win32Exception.
		/// </summary>
		public static void InstallFont(string fontFileName)
		{
			AddFontResource(fontFileName);
			int err = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
			if (err != 0)
			{
				throw new System.ComponentModel.Win32Exception(err);
			}
		}

		static SerialNumberPrinter()
		{
			const string fontFamilyName = "Fette Engschrift";
			bool installed = false;
			// GDI+ substitutes a fallback family when the requested one is missing, so a differing
			// Name means the font is absent.
			using (var font = new System.Drawing.Font(fontFamilyName, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
			{
				installed = (font.Name == fontFamilyName);
			}

			if (!installed)
			{
				InstallFont(System.IO.Path.Combine(GlobalSettings.StartupPath, "data\\print\\Fette Engschrift.TTF"));
			}
		}

		#endregion

		public static void Print(string printerName, string fileName, Guid isn, string serialNumber, int pageCount)
		{
			if (fileName == null)
			{
				// A null file name selects the default serial-number template.
				fileName = System.IO.Path.Combine(GlobalSettings.StartupPath, "data\\print\\ess-one-1.btw");
			}

			var engine = new Engine();
			var isAlive = engine.IsAlive;// Attach
			engine.Start();

			var doc = engine.Documents.Open(fileName);
			doc.PrintSetup.PrinterName = printerName;
			doc.PrintSetup.IdenticalCopiesOfLabel = pageCount; // 打印份数
			doc.SubStrings["SerialNumber"].Value = serialNumber;
			doc.SubStrings["ISN"].Value = isn.ToString("N").ToLower();

			Seagull.BarTender.Print.Messages messages;
			int waitForCompleteTimeout = 10000;
			doc.Print("ESS-ONE " + serialNumber, waitForCompleteTimeout, out messages);
			doc.PrintSetup.Cache.FlushInterval = Seagull.BarTender.Print.CacheFlushInterval.Immediate;
			doc.Close(Seagull.BarTender.Print.SaveOptions.DoNotSaveChanges);
			engine.Stop();
		}

		public static void PrintError(string printerName, Guid isn, string error, int pageCount)
		{
			// The error label always uses its own fixed template and fills "Error" instead of
			// "SerialNumber".
			var fileName = System.IO.Path.Combine(GlobalSettings.StartupPath, "data\\print\\ess-one-error.btw");
			var engine = new Engine();
			var isAlive = engine.IsAlive;// Attach
			engine.Start();

			var doc = engine.Documents.Open(fileName);
			doc.PrintSetup.PrinterName = printerName;
			doc.PrintSetup.IdenticalCopiesOfLabel = pageCount; // 打印份数
			doc.SubStrings["Error"].Value = error;
			doc.SubStrings["ISN"].Value = isn.ToString("N").ToLower();

			Seagull.BarTender.Print.Messages messages;
			int waitForCompleteTimeout = 10000;
			doc.Print("ESS-ONE " + error, waitForCompleteTimeout, out messages);
			doc.PrintSetup.Cache.FlushInterval = Seagull.BarTender.Print.CacheFlushInterval.Immediate;
			doc.Close(Seagull.BarTender.Print.SaveOptions.DoNotSaveChanges);
			engine.Stop();
		}
	}
}
