/*
 * Runs the program's device screens against DeviceSim modules that socat exposes on
 * pseudo-terminals. The tests check three things: a plugged module reaches the device menu and its
 * summary page, a rename made on that page reaches the module's state and the menu, and the device
 * details window saves a record that loads back. StandIn starts socat and holds the module's port
 * and state directory. The tests find a module's menu item by matching each DeviceEntry tag's
 * endpoint id to that port, then reach private controls by reflection. Most UI reads and writes go
 * through ProgramFixture.OnUI, and waiting goes through ProgramFixture.Wait.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelneRia.UI.Panels;
using SelneRia.UI.Panels.NavigationBar;
using Xunit;

namespace SelneRia.UI.Tests
{
    /// <summary>
    /// A stand-in module (DeviceSim) behind socat on /dev/ttyUSB{N}; Dispose unplugs it.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        private readonly Process socat;
        /// <summary>
        /// "/dev/ttyUSB" followed by the constructor's number; the tests compare it with
        /// DeviceEntry.EndPoint.Id to pick out this module.
        /// </summary>
        public readonly string Port;
        /// <summary>
        /// Directory passed to DeviceSim as its last argument; the tests read identity.txt and the
        /// .cfg files from it.
        /// </summary>
        public readonly string State;
        public static readonly string Sim = Path.Combine(Path.GetDirectoryName(typeof(StandIn).Assembly.Location), "DeviceSim.exe");

        /// <summary>
        /// For example, number 91 gives /dev/ttyUSB91. A null state gives each instance its own new
        /// temp directory, while a given state lets a test prepare the files before the module
        /// starts.
        /// </summary>
        public StandIn(int number, int generation, string state = null)
        {
            Port = "/dev/ttyUSB" + number;
            State = state ?? Path.Combine(Path.GetTempPath(), "SelneRia.UI.Tests." + Guid.NewGuid().ToString("N"));
            // socat creates a raw, non-echoing PTY linked at Port and runs mono with Sim, the
            // generation and State as arguments.
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("PTY,link={0},raw,echo=0 \"EXEC:mono {1} {2} {3}\"", Port, Sim, generation, State)) { UseShellExecute = false });
        }

        public string Identity(string key)
        {
            // identity.txt holds key=value lines, so the key "Name" on the line "Name=Garage
            // Truck" returns "Garage Truck". First throws when no line starts with the key.
            return File.ReadAllLines(Path.Combine(State, "identity.txt")).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        public void Dispose()
        {
            // The external kill command sends socat its default signal only while socat still
            // runs. The wait that follows means socat has ended, whichever way, when Dispose
            // returns.
            if (!socat.HasExited)
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
        }
    }

    [Collection("Program")]
    public class DeviceScreensTests
    {
        /// <summary>
        /// Depth-first in Controls order, testing each control before its children, so the first
        /// match in that order wins; returns null when nothing matches.
        /// </summary>
        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = c as T;
                if (found != null && match(found))
                    return found;
                found = Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static T Field<T>(object o, string name)
        {
            // Looks only at fields declared on the object's own runtime type; for an unknown name
            // GetField returns null and the GetValue call then throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(Control control)
        {
            // Calls the protected Control.OnClick by reflection, raising the Click event with no
            // mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static NavItemPane MenuItem(StandIn module)
        {
            // Stays null until the program has listed the module in the menu, which is why callers
            // poll it.
            return ProgramFixture.OnUI(() => Find<NavItemPane>(RCPlusSubject.MainForm, p => p.Tag is DeviceEntry && ((DeviceEntry)p.Tag).EndPoint.Id == module.Port));
        }

        /// <summary>
        /// Clicks the module in the device menu, as a user does, and returns its summary page.
        /// </summary>
        internal static Devices.ModuleContentPanel OpenPage(StandIn module)
        {
            // The pane must exist before it is clicked; Wait keeps no result, so it is looked up
            // again.
            ProgramFixture.Wait(() => MenuItem(module) != null);
            NavItemPane item = MenuItem(module);
            ProgramFixture.UserClick(item);
            Devices.ModuleContentPanel page = null;
            // Accepts only a visible panel under CurrentModule whose device id equals the entry's
            // ISN, so a panel still showing another module is not taken.
            ProgramFixture.Wait(() => (page = ProgramFixture.OnUI(() => Find<Devices.ModuleContentPanel>(RCPlusSubject.MainForm.CurrentModule,
                p => p.Visible && p.Device != null && p.Device.Id == ((DeviceEntry)item.Tag).ISN))) != null);
            return page;
        }

        [Fact]
        public void ModulePresentAtStart_ReachesDeviceMenuAndItsPage_AndLeavesWhenUnplugged()
        {
            NavItemPane item;
            // The fixture starts this module; the using block ends it here.
            using (StandIn module = ProgramFixture.StartModuleDevice)
            {
                Devices.ModuleContentPanel page = OpenPage(module);
                // Kept outside the using block so the pane can be checked after the module is
                // gone.
                item = MenuItem(module);
                Assert.IsType<Devices.EssVersion2.EssOnePlusModule>(ProgramFixture.OnUI(() => RCPlusSubject.MainForm.CurrentModule));
                Assert.IsType<Devices.EssVersion2.ModuleContentPanel>(page);
                Assert.Equal(((DeviceEntry)item.Tag).ISN, ProgramFixture.OnUI(() => page.Device.Id));
                Assert.Equal("0181200ASA2", ProgramFixture.OnUI(() => Field<Control>(page, "labelSerialNumber").Text));
                Assert.Equal("87.5% free", ProgramFixture.OnUI(() => Field<Control>(page, "labelCapacity").Text));
                Assert.Equal(2, ProgramFixture.OnUI(() => Field<PanelVehicles>(page, "panelVehicles").Vehicles.Length));
                Assert.Contains(65536u, RCPlusSubject.Default.DeviceRegionIds);
            }

            // Once socat has ended, the program is expected to drop the module's menu pane, seen
            // as IsDisposed.
            ProgramFixture.Wait(() => ProgramFixture.OnUI(() => item.IsDisposed));
        }

        [Fact]
        public void RenameOnSummaryPage_ReachesModuleAndMenu()
        {
            // Generation 1, so the summary page is expected to be the EssVersion1 panel.
            using (StandIn module = new StandIn(91, 1))
            {
                Devices.ModuleContentPanel page = OpenPage(module);
                Assert.IsType<Devices.EssVersion1.ModuleContentPanel>(page);
                ProgramFixture.OnUI(() =>
                {
                    DeviceFriendlyNamePane pane = Field<DeviceFriendlyNamePane>(page, "panelFriendlyName");
                    Control edit = Field<Control>(pane, "btnDeviceNameEdit");
                    // The edit button is clicked once before and once after the text change; the
                    // new name is then expected both in identity.txt and on the menu item.
                    Click(edit);
                    Field<Control>(pane, "editorDeviceName").Text = "Garage Truck";
                    Click(edit);
                    return 0;
                });

                Assert.Equal("Garage Truck", module.Identity("Name"));
                Assert.Equal("Garage Truck", ProgramFixture.OnUI(() => MenuItem(module).Text));
            }
        }

        [Fact]
        public void DeviceDetails_SavedRecord_ReadsBack()
        {
            // A new file name in the temp directory; it is loaded only after the module has been
            // unplugged.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            using (StandIn module = new StandIn(92, 1))
            {
                ProgramFixture.Wait(() => MenuItem(module) != null);
                DeviceEntry entry = (DeviceEntry)MenuItem(module).Tag;
                ProgramFixture.OnUI(() =>
                {
                    DeviceForm form = new DeviceForm(entry);
                    form.Show();
                    // The save dialog answers with the file's name once it shows.
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        Form dialog = null;
                        // The dialog is found by its title prefix, leaving out the details form
                        // itself.
                        ProgramFixture.Wait(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Text.StartsWith("Save device"))) != null);
                        dialog.Invoke(new MethodInvoker(() =>
                        {
                            // The file name goes into the editable combo box, and the dialog's
                            // Save button is pressed on the dialog's own thread.
                            Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            Find<Button>(dialog, b => b.Text == "Save").PerformClick();
                        }));
                    });
                    Find<ToolStrip>(form, t => true).Items.Cast<ToolStripItem>().First(i => i.Text == "Save...").PerformClick();
                    form.Close();
                    return 0;
                });
            }

            // Expected serial, firmware, channel and state of the module as saved into the record.
            DeviceRecord record = DeviceRecord.Load(file);
            Assert.Equal("0181200ASAM", record.SerialNumber);
            Assert.Equal(new Version(1, 9, 0), record.FirmwareVersion);
            Assert.Equal(RegionId.Retail, record.ChannelId);
            Assert.Equal(DeviceStateEnums.Produced, record.DeviceState);
        }
    }
}
