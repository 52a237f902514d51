/*
 * Drives the catalogue screens of the running program. The CatalogueProgram fixture starts
 * WebServer.exe through WebSite, runs the program's entry point on a background STA thread, and
 * waits until the main form has a module. Tests touch controls only through OnUI, which marshals a
 * call to the form's thread. They wait for asynchronous loading with Wait, which polls every 100
 * ms for up to 30 seconds. The install test also puts a DeviceSim module behind socat at
 * /dev/ttyUSB86.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using SelneRia.Devices;
using SelneRia.UI;
using SelneRia.UI.Panels;
using Xunit;

namespace SelneRia.Catalogue.Tests
{
    /// <summary>
    /// The website stand-in, and the program's own start (Program.Main) on a UI thread with the
    /// stand-in as its server.
    /// </summary>
    public sealed class CatalogueProgram : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the server is up before the
        /// program starts.
        /// </summary>
        public readonly WebSite Site = new WebSite();
        readonly Thread thread;

        public CatalogueProgram()
        {
            Environment.CurrentDirectory = WebSite.Root;
            GlobalSettings.Default.ServerEndPoint = new DnsEndPoint("127.0.0.1", WebSite.Port);
            MethodInfo main = typeof(MainForm).Assembly.EntryPoint;
            thread = new Thread(() => main.Invoke(null, null));
            // Windows Forms needs a single-threaded apartment; as a background thread it cannot
            // keep the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Mono sets the form's thread only once its handle is made (OnLoad included); until
            // then InvokeRequired is false and Invoke would run the call on this thread.
            Wait(() => RCPlusSubject.MainForm != null && RCPlusSubject.MainForm.InvokeRequired && OnUI(() => RCPlusSubject.MainForm.CurrentModule != null));
        }

        /// <summary>
        /// Control.Invoke runs f on the form's thread, waits for it, and returns its result, which
        /// is cast back to T.
        /// </summary>
        public static T OnUI<T>(Func<T> f)
        {
            return (T)RCPlusSubject.MainForm.Invoke(f);
        }

        /// <summary>
        /// Polls until found returns non-null; each miss asserts that the 30-second limit has not
        /// passed, so a timeout fails the test with "timed out".
        /// </summary>
        public static T Wait<T>(Func<T> found) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            T result;
            while ((result = found()) == null)
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
            return result;
        }

        public static void Wait(Func<bool> done)
        {
            // Maps true to a non-null empty string so that the generic Wait can stop on it.
            Wait(() => done() ? "" : null);
        }

        public void Dispose()
        {
            // Closes the main form on its own thread; the join waits at most 10 s, then the server
            // is stopped.
            OnUI(() => { RCPlusSubject.MainForm.Close(); return 0; });
            thread.Join(10000);
            Site.Dispose();
        }
    }

    public class CatalogueScreensTests : IClassFixture<CatalogueProgram>
    {
        readonly CatalogueProgram program;

        public CatalogueScreensTests(CatalogueProgram program)
        {
            this.program = program;
        }

        /// <summary>
        /// Searches all descendants and takes the first match; with no match, indexing [0] throws.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The names that the catalogue page shows.
        /// </summary>
        static string[] Shown(Control module)
        {
            // Runs on the UI thread; labels whose parent is hidden are left out.
            return CatalogueProgram.OnUI(() => module.Controls.Find("labelFriendlyName", true).Where(l => l.Parent.Visible).Select(l => l.Text).ToArray());
        }

        [Fact]
        public void Catalogue_ShowsPagesOfEight_AndSearches()
        {
            var module = CatalogueProgram.OnUI(() => { RCPlusSubject.MainForm.NavigateToResources(); return RCPlusSubject.MainForm.CurrentModule; });
            Assert.IsType<SoundListModule>(module);
            // The page fills in asynchronously; wait until eight names show.
            CatalogueProgram.Wait(() => Shown(module).Length == 8);
            Assert.Equal(new[] { "Rally Turbo", "Police Siren", "V8 Muscle Car", "V8 Supercharged", "Flat Plane V8", "Hot Rod", "Muscle Brake", "Diesel Truck" }, Shown(module));

            CatalogueProgram.OnUI(() =>
            {
                var pages = Find<OfficeNavigationBar>(module, "navBarPages");
                // Selecting page 2 shows the remaining four of the twelve; the assignment's value
                // is returned so that OnUI has a result.
                return pages.SelectedItem = pages.Items.First(i => i.Text == "2");
            });
            // Read without waiting, so the page change must have taken effect by the time the
            // selection call returned.
            Assert.Equal(new[] { "Truck Horn", "Crawler Diesel", "Outboard Two Stroke", "Radial Engine" }, Shown(module));

            // Runs the v8 search and then a blank one, and expects the same three names, in order,
            // after each.
            foreach (var text in new[] { "v8", "  " })
            {
                CatalogueProgram.OnUI(() =>
                {
                    Find<Control>(module, "txtSearch").Text = text;
                    Find<Button>(module, "btnSearch").PerformClick();
                    return 0;
                });
                // A blank search starts none and leaves the results.
                Assert.Equal(new[] { "V8 Muscle Car", "V8 Supercharged", "Flat Plane V8" }, Shown(module));
            }
        }

        /// <summary>
        /// A catalogue pane given another sound before the details of the first have come: each
        /// sound gets its own details.
        /// </summary>
        [Fact]
        public void SoundItemPane_SwappedWhileLoading_EachSoundGetsItsOwnDetails()
        {
            // The catalogue is fetched directly; the two items come in DicItems order, which the
            // final comparison does not depend on because it pairs each item with itself.
            var items = SoundListDocument.FromWeb(out _, out _, out _, out _, out _, out _).DicItems.Values
                .Where(d => d.Name == "Rally Turbo" || d.Name == "Diesel Truck").Select(d => new SoundResourceItem(d)).ToArray();
            CatalogueProgram.OnUI(() =>
            {
                var pane = new SoundItemPane();
                pane.SetData(items[0]);
                pane.SetData(items[1]);
                return pane;
            });
            // Waits until both items have a package, the first one included even though the pane
            // moved on.
            CatalogueProgram.Wait(() => items.All(i => i.Package != null));
            Assert.Equal(items.Select(i => i.Details.Name), items.Select(i => i.Package.Resource.Name));
        }

        /// <summary>
        /// A package file installed on a stand-in module: the module is found and opened, and
        /// the write ends at the licence, which the website refuses.
        /// </summary>
        [Fact]
        public void Install_FromAPackageFile_StopsAtTheRefusedLicence()
        {
            string rcx = Path.Combine(WebSite.Root, "v8.rcx");
            // Downloads the package file from the server's resource URL into Root.
            new WebClient().DownloadFile(program.Site.BaseUrl + "resource/a1000000000000000000000000000001", rcx);
            WebsiteUrls.Default.LoadFrom(WebsiteXmlDocument.CreateFrom(GlobalSettings.Default.ServerEndPoint));

            string sim = Path.Combine(Path.GetDirectoryName(typeof(CatalogueScreensTests).Assembly.Location), "DeviceSim.exe");
            // socat makes /dev/ttyUSB86 a raw PTY linked to DeviceSim under mono, with generation
            // 2 and a module folder in Root.
            var socat = Process.Start(new ProcessStartInfo("socat", string.Format("PTY,link=/dev/ttyUSB86,raw,echo=0 \"EXEC:mono {0} 2 {1}\"", sim, Path.Combine(WebSite.Root, "module"))) { UseShellExecute = false });
            try
            {
                CatalogueProgram.Wait(() => DeviceManager.Default.GetDevices().Any(d => d.EndPoint.Id == "/dev/ttyUSB86"));
                // BeginInvoke returns at once, so this thread can poll for the dialog while
                // WriteAudio runs on the UI thread.
                RCPlusSubject.MainForm.BeginInvoke(new Action(() => RCPlusSubject.MainForm.WriteAudio(rcx)));

                // Looks for an open WriteAudioForm with this title, queried on the UI thread.
                var form = CatalogueProgram.Wait(() => CatalogueProgram.OnUI(() => Application.OpenForms.OfType<WriteAudioForm>().FirstOrDefault(f => f.Text == "Sound license is invalid")));
                Assert.Equal("License Request Failed: No licence is issued for this sound.", CatalogueProgram.OnUI(() => Find<Control>(form, "labelDesc").Text));
                CatalogueProgram.OnUI(() => { form.Close(); return 0; });
            }
            finally
            {
                // kill sends SIGTERM, so socat removes its link before the test ends.
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                socat.WaitForExit();
            }
        }
    }
}
