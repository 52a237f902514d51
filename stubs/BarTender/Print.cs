// Stand-in for the BarTender print SDK (Seagull.BarTender.Print), with the members that
// SelneRia.AdminTools' SerialNumberPrinter calls. The printer is a file: each printed label is
// appended to PRINTERNAME.txt in the folder given by the environment variable BARTENDER_OUTPUT
// (else "labels" in the current directory), as its job, template, copies and one
// "SubString=Value" line a field. A template (.btw) must exist; its content is not read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Seagull.BarTender.Print
{
	public enum CacheFlushInterval { Immediate }

	public enum SaveOptions { DoNotSaveChanges, SaveChanges }

	public enum Result { Success, Failure, Timeout }

	public class Messages : List<string> { }

	public class Engine
	{
		public Engine()
		{
			Documents = new Documents();
		}

		public bool IsAlive { get; private set; }
		public Documents Documents { get; private set; }

		public void Start()
		{
			IsAlive = true;
		}

		public void Stop()
		{
			IsAlive = false;
		}
	}

	public class Documents
	{
		/// <summary>
		/// Takes a Windows path as BarTender does.
		/// </summary>
		public LabelFormatDocument Open(string fileName)
		{
			fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(fileName)) throw new FileNotFoundException("Label format not found.", fileName);
			return new LabelFormatDocument { FileName = fileName };
		}
	}

	public class SubString
	{
		public string Value { get; set; }
	}

	public class Cache
	{
		public CacheFlushInterval FlushInterval { get; set; }
	}

	public class PrintSetup
	{
		public PrintSetup()
		{
			Cache = new Cache();
			IdenticalCopiesOfLabel = 1;
		}

		public string PrinterName { get; set; }
		public int IdenticalCopiesOfLabel { get; set; }
		public Cache Cache { get; private set; }
	}

	public class SubStrings
	{
		internal readonly Dictionary<string, SubString> Items = new Dictionary<string, SubString>();

		public SubString this[string name]
		{
			get
			{
				SubString item;
				if (!Items.TryGetValue(name, out item)) Items[name] = item = new SubString();
				return item;
			}
		}
	}

	public class LabelFormatDocument
	{
		public LabelFormatDocument()
		{
			PrintSetup = new PrintSetup();
			SubStrings = new SubStrings();
		}

		public string FileName { get; internal set; }
		public PrintSetup PrintSetup { get; private set; }
		public SubStrings SubStrings { get; private set; }

		public Result Print(string printJobName, int waitForCompletionTimeout, out Messages messages)
		{
			messages = new Messages();
			string folder = Environment.GetEnvironmentVariable("BARTENDER_OUTPUT");
			if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Environment.CurrentDirectory, "labels");
			Directory.CreateDirectory(folder);
			var lines = new List<string> { "Job=" + printJobName, "Template=" + Path.GetFileName(FileName), "Copies=" + PrintSetup.IdenticalCopiesOfLabel };
			lines.AddRange(SubStrings.Items.Select(s => s.Key + "=" + s.Value.Value));
			lines.Add("");
			File.AppendAllLines(Path.Combine(folder, (PrintSetup.PrinterName ?? "Default") + ".txt"), lines);
			return Result.Success;
		}

		public void Close(SaveOptions saveOptions)
		{
		}
	}
}
