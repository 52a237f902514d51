/*
 * Text writer that sends written text into a WinForms text box. It hops to the control's UI thread
 * when needed and keeps the box small by dropping all but its last lines.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Brivono
{
	public class LogWriter : TextWriter
	{
		private readonly TextBoxBase textBox;


		private delegate void WriteCallback(string value);


		public override Encoding Encoding
		{
			get { return Encoding.UTF8; }
		}


		public LogWriter(TextBoxBase textBox)
		{
			this.textBox = textBox;
		}


		public override void Write(string value)
		{
			if (textBox.InvokeRequired)
			{
				// Re-enters Write on the UI thread synchronously and returns, so the append runs
				// only once.
				textBox.Invoke(new WriteCallback(Write), value);
				return;
			}

			textBox.AppendText(value);

			// Past 81920 characters, the box is cut back to its last 10 lines.
			if (textBox.TextLength > 81920)
			{
				Clear2(10);
			}
		}


		public override void Write(char value)
		{
			Write(value.ToString());
		}


		public void Clear()
		{
			textBox.Clear();
		}


		public void Clear2(int keepLines)
		{
			string[] lines = textBox.Lines;

			// With fewer lines than keepLines, the text is left unchanged.
			if (lines.Length < keepLines)
			{
				return;
			}

			System.Text.StringBuilder sb = new StringBuilder();
			bool first = true;
			for (int i = lines.Length - keepLines; i < lines.Length; i++)
			{
				if (first)
				{
					first = false;
				}
				else
				{
					sb.Append("\r\n");
				}

				sb.Append(lines[i]);
			}

			textBox.Text = sb.ToString();
			textBox.Select(textBox.TextLength, 0);
			textBox.ScrollToCaret();
		}
	}
}
