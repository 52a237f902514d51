using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Services;

namespace SelneRia.UI
{
    /// <summary>
    /// Picks one of the published firmware versions, newest first, with what each brings. OK
    /// leaves the choice in SelectedVersion.
    /// </summary>
    public class FirmwareVersionForm : XtraForm
    {
        private readonly ListBox listVersions = new ListBox();
        private readonly TextBox txtDescription = new TextBox();
        private readonly SimpleButton btnOK = new SimpleButton();

        public FirmwareVersionForm(IDictionary<Version, VersionHistory> versions)
        {
            this.Text = SR.FirmwareUpgrade;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(480, 300);

            listVersions.Bounds = new Rectangle(20, 16, 160, 226);
            listVersions.DisplayMember = "Version";
            listVersions.Items.AddRange(versions.Values.Reverse().ToArray());
            listVersions.SelectedIndexChanged += (sender, e) =>
            {
                txtDescription.Text = SelectedVersion == null ? "" : SelectedVersion.Timestamp.ToShortDateString() + "\r\n\r\n" + SelectedVersion.Description;
                btnOK.Enabled = SelectedVersion != null;
            };
            txtDescription.Multiline = true;
            txtDescription.ReadOnly = true;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.Bounds = new Rectangle(192, 16, 268, 226);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnOK.Bounds = new Rectangle(284, 256, 84, 28);
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(376, 256, 84, 28) };
            this.Controls.AddRange(new Control[] { listVersions, txtDescription, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        public VersionHistory SelectedVersion
        {
            get { return listVersions.SelectedItem as VersionHistory; }
        }
    }
}
