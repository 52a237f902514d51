using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI
{
    /// <summary>
    /// A small window over its owner that says what runs meanwhile: shown at once, closed when
    /// disposed. The work runs on the UI thread and holds its message loop, so every change is
    /// painted at once.
    /// </summary>
    public class WaitForm : XtraForm
    {
        private readonly LabelControl labelCaption;
        private readonly LabelControl labelDescription;

        public WaitForm(Form owner, string caption, string description)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.ClientSize = new Size(360, 84);
            this.Padding = new Padding(16, 12, 16, 12);

            labelDescription = new LabelControl { AutoSize = false, Dock = DockStyle.Fill, Text = description };
            labelCaption = new LabelControl { AutoSize = false, Dock = DockStyle.Top, Height = 28, Text = caption };
            labelCaption.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.Controls.Add(labelDescription);
            this.Controls.Add(labelCaption);

            if (owner != null && owner.Visible)
            {
                this.Owner = owner;
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2, owner.Top + (owner.Height - this.Height) / 2);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            this.Show();
            this.Refresh();
        }

        public void SetCaption(string caption)
        {
            labelCaption.Text = caption;
            this.Refresh();
        }

        public void SetDescription(string description)
        {
            labelDescription.Text = description;
            this.Refresh();
        }
    }
}
