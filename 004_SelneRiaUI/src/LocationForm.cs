/*
 * Shows two region buttons that the constructor wires to one click handler. A click stores the
 * button's Tag string as settings.Language, saves the settings, closes the global mutex and
 * restarts the application.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelneRia.UI
{
    public partial class LocationForm : XtraForm
    {
        public enum Region
        {
            Default,

            CN,
        }

        private readonly SimpleButton[] buttons;
        private readonly IAppSettings settings;

        public LocationForm()
        {
            InitializeComponent();

            this.settings = GlobalSettings.Default.AppSettings;

            buttons = new[] { simpleButton1, simpleButton2 };
            foreach (var b in buttons) b.Click += btnLanguage_Click;
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            SimpleButton btn = sender as SimpleButton;

            if (btn == null) return;

            string tag = btn.Tag as string;

            // A missing, non-string or empty Tag stops here with nothing saved; the two buttons
            // carry "Default" and "CN", the same names as the Region members.
            if (string.IsNullOrEmpty(tag)) return;

            settings.Language = tag;
            settings.Save();

            GlobalSettings.Default.CloseMutex();

            Application.Restart();
        }
    }
}
