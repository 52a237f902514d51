/*
 * Builds a fixed-size dialog in code that shows one firmware version's number, date and
 * description. It closes with OK or Cancel through the DialogResult set on its two buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelneRia.Services;

namespace SelneRia.UI
{
    /// <summary>
    /// Shows a firmware version before it is written: its number, date and what it brings. OK
    /// goes on with the update.
    /// </summary>
    public class VersionDetailsForm : XtraForm
    {
        public VersionDetailsForm(VersionHistory version)
        {
            this.Text = SR.FirmwareUpgrade;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(420, 300);

            var labelVersion = new LabelControl { Text = "v" + version.Version.ToString(3) + "   " + version.Timestamp.ToShortDateString(), Location = new Point(20, 16) };
            var txtDescription = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = version.Description, Bounds = new Rectangle(20, 44, 380, 198) };
            // The OK button reuses the upgrade caption. Its DialogResult closes the form with OK
            // without any click handler.
            var btnOK = new SimpleButton { Text = SR.FirmwareUpgrade, DialogResult = DialogResult.OK, Bounds = new Rectangle(224, 256, 88, 28) };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(320, 256, 80, 28) };
            this.Controls.AddRange(new Control[] { labelVersion, txtDescription, btnOK, btnCancel });
            // Enter presses the upgrade button and Esc presses Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }
    }
}
