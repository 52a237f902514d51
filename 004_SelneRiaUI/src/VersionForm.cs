using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI
{
    /// <summary>
    /// The program's version: the assembly's product, version and copyright, then the version of
    /// each assembly that it references.
    /// </summary>
    public class VersionForm : XtraForm
    {
        public VersionForm(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            var product = assembly.GetCustomAttribute<AssemblyProductAttribute>();
            var copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();

            var lines = new List<string>();
            // Falls back to the assembly's simple name when it has no AssemblyProductAttribute.
            lines.Add(String.Format("{0} {1}", product == null ? name.Name : product.Product, name.Version));
            lines.Add(copyright == null ? "" : copyright.Copyright);
            lines.Add("");
            // Sorting by Name gives the same order no matter how the metadata lists the
            // references.
            foreach (AssemblyName reference in assembly.GetReferencedAssemblies().OrderBy(a => a.Name))
            {
                lines.Add(String.Format("{0} {1}", reference.Name, reference.Version));
            }

            this.Text = "Version";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(420, 320);
            this.Padding = new Padding(12);

            var text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            text.Text = String.Join(Environment.NewLine, lines);
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            // The Fill box is added before the Bottom button, so the button claims its 30 pixels
            // first and the text takes the rest.
            this.Controls.Add(text);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            // Esc also presses OK, so both keys close the dialog with DialogResult.OK.
            this.CancelButton = btnOK;
        }
    }
}
