/*
 * Lets the user choose the UI language with one button per culture. Clicking a button saves that
 * culture's name to the injected settings, closes the global mutex and restarts the application.
 * The constructor replaces each button's designer tag with a CultureInfo. Outside advanced mode it
 * shows either Chinese or Japanese, depending on the default language.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Globalization;

namespace SelneRia.UI
{
    public partial class LanguageForm : XtraForm
    {
        private readonly SimpleButton[] buttons;
        private readonly IAppSettings settings;

        public LanguageForm(IAppSettings settings)
        {
            this.settings = settings;
            InitializeComponent();
            buttons = new SimpleButton[] { btnEnglish, btnChinese, btnJapanese };
            var info = CultureInfo.GetCultureInfo("en-US");
            btnEnglish.Text = info.NativeName ?? "";
            // The click handler reads Tag as a CultureInfo and returns if it is not one, so the
            // designer's string tags would never trigger a switch.
            btnEnglish.Tag = info;
            info = CultureInfo.GetCultureInfo("zh-CN");
            btnChinese.Text = info.NativeName + "\r\n" + info.EnglishName;
            btnChinese.Tag = info;
            info = CultureInfo.GetCultureInfo("ja-JP");
            btnJapanese.Text = info.NativeName + "\r\n" + info.EnglishName;
            btnJapanese.Tag = info;
            foreach (var btn in buttons)
            {
                btn.Click += btnLanguage_Click;
            }
            // Advanced mode shows all three languages and skips the default-language choice.
            if (GlobalSettings.Default.AdvancedMode)
            {
                btnEnglish.Visible = true;
                btnChinese.Visible = true;
                btnJapanese.Visible = true;
                return;
            }
            // Lowercasing makes "JA-JP" match too, and a null or unknown default shows English and
            // Chinese.
            switch (settings.DefaultLanguage?.ToLower())
            {
                case "ja-jp":                  
                    btnEnglish.Visible = true;
                    btnChinese.Visible = false;
                    btnJapanese.Visible = true;
                    break;
                case "zh-cn":
                case "en-us":
                default:                  
                    btnEnglish.Visible = true;
                    btnChinese.Visible = true;
                    btnJapanese.Visible = false;
                    break;
            }            
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            var btn = sender as SimpleButton;
            if (btn == null) return;
            var cl = btn.Tag as CultureInfo;
            if (cl == null) return;
           
            // The name is saved before restarting, because Application.Restart shuts down this
            // instance and starts a new one.
            settings.Language = cl.Name;
            settings.Save();            
            GlobalSettings.Default.CloseMutex();             
            Application.Restart();
        }
    }
}
