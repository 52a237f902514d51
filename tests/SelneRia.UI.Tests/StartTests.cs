using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelneRia.UI;
using SelneRia.UI.Forms;
using Xunit;

namespace SelneRia.UI.Tests
{
    /// <summary>
    /// Runs the program's own start (Program.Main) on a UI thread once for the tests that use the
    /// main form, and closes it afterwards.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        private readonly Thread thread;

        public ProgramFixture()
        {
            // A module that is connected before the program starts.
            StartModuleDevice = new StandIn(90, 2);
            Wait(() => File.Exists(StartModuleDevice.Port));
            MethodInfo main = typeof(MainForm).Assembly.EntryPoint;
            thread = new Thread(() => main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Mono sets the form's thread only once its handle is made (OnLoad included); until
            // then InvokeRequired is false and Invoke would run the call on this thread.
            Wait(() => RCPlusSubject.MainForm != null && RCPlusSubject.MainForm.InvokeRequired && OnUI(() => RCPlusSubject.MainForm.CurrentModule != null));
            StartModule = OnUI(() => RCPlusSubject.MainForm.CurrentModule);
        }

        /// <summary>
        /// The module shown at the start, before any test navigates.
        /// </summary>
        public static ModuleBase StartModule { get; private set; }

        /// <summary>
        /// The stand-in module plugged in before the start.
        /// </summary>
        internal static StandIn StartModuleDevice { get; private set; }

        /// <summary>
        /// Runs xdotool on the tests' X display: the mouse and keys of a user.
        /// </summary>
        public static void User(string args)
        {
            Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>
        /// A click of the mouse at the control's centre, as a user makes it.
        /// </summary>
        public static void UserClick(Control control)
        {
            System.Drawing.Point p = OnUI(() => control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2)));
            User(string.Format("mousemove {0} {1} click 1", p.X, p.Y));
        }

        /// <summary>
        /// Clicks into the editor, selects its text and types over it.
        /// </summary>
        public static void UserType(Control editor, string text)
        {
            UserClick(editor);
            User("key ctrl+a");
            User("type " + text);
        }

        public static T OnUI<T>(Func<T> f)
        {
            return (T)RCPlusSubject.MainForm.Invoke(f);
        }

        public static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            OnUI(() => { RCPlusSubject.MainForm.Close(); return 0; });
            thread.Join(10000);
            StartModuleDevice.Dispose();
        }
    }

    /// <summary>
    /// The classes that use the program share one start of it: a closed main form's handlers
    /// stay on DeviceManager, and a module added after it would fail in them.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    [Collection("Program")]
    public class StartTests
    {
        private static ModuleBase NavigateTo(string url)
        {
            return ProgramFixture.OnUI(() =>
            {
                RCPlusSubject.MainForm.Navigate(new NavigateArguments(new Uri(url)));
                return RCPlusSubject.MainForm.CurrentModule;
            });
        }

        [Fact]
        public void Start_ShowsHome_AndNavigatesToSettingsAndBack()
        {
            Assert.IsType<HomeModule>(ProgramFixture.StartModule);
            Assert.True(ProgramFixture.OnUI(() => RCPlusSubject.MainForm.Visible));

            ModuleBase settings = NavigateTo("rcplus://settings/");
            Assert.IsType<SettingsModule>(settings);
            Assert.True(ProgramFixture.OnUI(() => settings.Visible));

            ModuleBase home = NavigateTo("rcplus://home/");
            Assert.IsType<HomeModule>(home);
            Assert.False(ProgramFixture.OnUI(() => settings.Visible));
        }

        [Fact]
        public void UnknownHost_ShowsNotSupportedPageWithDescription()
        {
            ModuleBase module = NavigateTo("rcplus://nowhere/?type=unknown&desc=Nothing+here");
            NotSupportedDeviceModule page = Assert.IsType<NotSupportedDeviceModule>(module);
            Assert.Equal("Nothing here", ProgramFixture.OnUI(() => page.Description));
        }
    }

    /// <summary>
    /// On the program's UI thread: Mono's WindowsFormsSynchronizationContext posts to the thread
    /// that made the first control, and a form made first on a test thread left the program's
    /// BackgroundWorker events unanswered.
    /// </summary>
    [Collection("Program")]
    public class SettingsTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void OptionsForm_SavesSettings_ThatReadBack()
        {
            Properties.Settings settings = Properties.Settings.Default;
            // Saved as on; the dialog leaves it so.
            settings.ProtocalAllowAutomaticBaudrate = true;
            ProgramFixture.OnUI(() =>
            {
                using (OptionsForm form = new OptionsForm(settings))
                {
                    form.Show();
                    Application.DoEvents();
                    Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "cmbBaudRate").SelectedItem = 115200;
                    Field<DevExpress.XtraEditors.SpinEdit>(form, "numRetryCount").Value = 7;
                    Field<DevExpress.XtraEditors.CheckEdit>(form, "chkAllowMultiReadWrite").Checked = true;
                    Field<DevExpress.XtraEditors.SpinEdit>(form, "numMaxBlockLength").Value = 128;
                    // A click, as the mouse gives it.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Field<DevExpress.XtraEditors.SimpleButton>(form, "btnOK"), new object[] { EventArgs.Empty });
                }
                return 0;
            });

            settings.Reload();
            IAppSettings read = settings;
            Assert.Equal(115200, read.GetSerialPortSettings().Value.BaudRate);
            Assert.Equal(7, read.ProtocalMaxRetryCount);
            Assert.True(read.ProtocalAllowMultiReadWrite);
            Assert.Equal((ushort)128, read.ProtocalMaxBlockLength);
            Assert.True(settings.ProtocalAllowAutomaticBaudrate);
        }
    }
}
