/*
 * The entry point. It sets up the ProgramBase helper, puts the saved settings into GlobalSettings
 * and applies the UI culture. It then applies advanced and debug mode from key=value arguments
 * and, if no other instance is running, runs MainForm. The order matters: the culture is set
 * before any form is created, and the instance check comes before any window is shown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brivono.Utils;

namespace SelneRia.UI
{
    static class Program
    {
        /// <summary>
        /// Arguments (key=value): debug=true, advanced=true|false (else the saved advanced mode).
        /// </summary>
        [STAThread]
        static void Main()
        {
            // ProgramBase is given the log4net config name and a Logs folder under RCPlusFiles;
            // its Logger and argument reader are used below.
            ProgramBase program = new ProgramBase(typeof(Program), "log4net.config", Path.Combine(GlobalSettings.Default.RCPlusFiles, "Logs"));

            Properties.Settings settings = Properties.Settings.Default;
            GlobalSettings.Default.AppSettings = settings;
            // An empty Language follows the system UI culture. Any other value must be a valid
            // culture name, or the CultureInfo constructor throws.
            GlobalSettings.Default.CurrentUICulture = string.IsNullOrEmpty(settings.Language) ? CultureInfo.CurrentUICulture : new CultureInfo(settings.Language);
            Thread.CurrentThread.CurrentUICulture = GlobalSettings.Default.CurrentUICulture;
            // An advanced argument overrides the saved AdvancedMode; debug defaults to off.
            GlobalSettings.Default.SetAdvancedMode(program.GetArgumentBoolean("advanced", settings.AdvancedMode));
            GlobalSettings.Default.SetDebugMode(program.GetArgumentBoolean("debug", false));

            if (!GlobalSettings.Default.CheckOneInstance())
            {
                program.Logger.Info("Another instance is running.");
                // The second instance exits before creating any window.
                return;
            }

            SelneRia.UI.Controls.PanelControl.DesignMode = false;
            Application.EnableVisualStyles();
            // This must run before the first window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new MainForm());
            }
            finally
            {
                // Runs even if the form throws, so the single-instance mutex is released on every
                // exit from Run.
                GlobalSettings.Default.CloseMutex();
            }
        }
    }
}
