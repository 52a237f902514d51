/*
 * Checks that settings changed on a module's configuration pages reach DeviceSim's state files.
 * The tests set private editor fields by reflection, press OK, and decode system.cfg or audio1.cfg
 * with the program's own config classes through FromBytes. The pages open from the summary page
 * that DeviceScreensTests.OpenPage returns. Page takes the single panel of a given type from a
 * detailPanels dictionary, so that panel must be there before its fields are set.
 * Second-generation panes are worked inside OnUI calls, while the modal first-generation window is
 * worked from a pool thread through Invoke. One test copies a module's state under a new ISN to
 * check that the same page switches to an aircraft pane.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using SelneRia.Controls;
using SelneRia.UI.Panels.NavigationBar;
using Xunit;

namespace SelneRia.UI.Tests
{
    /// <summary>
    /// The settings screens of a stand-in module: values changed on their pages and saved reach
    /// the module's state, which the program's own config codecs read back.
    /// </summary>
    [Collection("Program")]
    public class SettingsScreensTests
    {
        private static T Field<T>(object o, string name)
        {
            // Walks from the runtime type up through its base types, checking public and
            // non-public instance fields, so a field declared on a parent class is found too. If
            // no type in the chain has the name, it throws MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static void Click(Control control)
        {
            // Raises the Click event through the protected OnClick, with no mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static T Page<T>(object owner) where T : DetailPanel
        {
            // Single throws when the dictionary holds none or more than one panel of T, so each
            // call expects exactly one.
            return Field<Dictionary<string, DetailPanel>>(owner, "detailPanels").Values.OfType<T>().Single();
        }

        private static IEnumerable<Control> Descendants(Control root)
        {
            // Lazy, pre-order walk: each control is yielded before its children, through nested
            // iterators.
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }

        private static byte[] State(StandIn module, string file)
        {
            // Raw bytes as DeviceSim wrote them, decoded by the tests with the program's own
            // FromBytes.
            return File.ReadAllBytes(Path.Combine(module.State, file));
        }

        [Fact]
        public void DeviceSettings_SavedThroughPanel_ReachModule()
        {
            // Generation 2, so the EssVersion2 configuration panels are expected.
            using (StandIn module = new StandIn(95, 2))
            {
                Devices.ModuleContentPanel page = DeviceScreensTests.OpenPage(module);
                ProgramFixture.OnUI(() =>
                {
                    // Opens the device configuration pane before its fields are read.
                    Click(Field<Control>(page, "btnConfig"));
                    var panel = Field<Devices.EssVersion2.DeviceConfigurationPanel>(page, "paneDeviceConfig");
                    var system = Page<Devices.EssVersion2.PanelDeviceConfig>(panel);
                    Field<ComboBoxEdit>(system, "cmbBatteryType").SelectedItem = new BatteryTypeData(BatteryType.NiMh_OR_NiCd);
                    Field<ComboBoxEdit>(system, "cmbBatteryCellCount").SelectedItem = 6;
                    Field<ToggleSwitch>(system, "switchLowWarning").IsOn = true;
                    Field<EditBar>(system, "editLowBattery").Value = 7.2f;
                    Field<EditBar>(system, "editBarVolume").Value = 5;
                    Click(Field<Control>(panel, "btnOK"));
                    return 0;
                });

                var config = new SelneRia.Devices.DeviceConfig();
                config.FromBytes(State(module, "system.cfg"), 0);
                Assert.Equal(BatteryType.NiMh_OR_NiCd, config.BatteryType);
                Assert.Equal(6, config.BatteryCellCount);
                Assert.True(config.BatteryLowVoltageAlarmEnabled);
                // Both floats are rounded to 2 decimal places before comparing, so a read-back
                // value of 7.199 still passes.
                Assert.Equal(7.2f, config.BatteryLowVoltageThreshold, 2);
                Assert.Equal(5, config.Volume);
            }
        }

        [Fact]
        public void VehicleSettings_RefusedValueStopsSave_ThenBrakeTurboCustomEngineReachModule()
        {
            using (StandIn module = new StandIn(96, 2))
            {
                Devices.ModuleContentPanel page = DeviceScreensTests.OpenPage(module);
                // Copied after the page opens, so the refused save can be checked byte for byte.
                byte[] before = State(module, "audio1.cfg");
                SpinEdit volume = null;
                Devices.EssVersion2.VehicleConfigurationPanel panel = null;
                ProgramFixture.OnUI(() =>
                {
                    // The vehicle item with VehicleId 0, whose settings button opens
                    // paneVehicleConfig.
                    var item = Descendants(page).OfType<PanelVehicleItem>().First(i => i.VehicleItem != null && i.VehicleItem.VehicleId == 0);
                    Click(Field<Control>(item, "btnConfig"));
                    panel = Field<Devices.EssVersion2.VehicleConfigurationPanel>(page, "paneVehicleConfig");
                    var bar = Field<OfficeNavigationBar>(panel, "navigationBar");
                    bar.SelectedItem = bar.Items.First(i => (string)i.Tag == "brake");

                    var brake = Page<Devices.EssVersion2.PanelBrake>(panel);
                    Field<ToggleSwitch>(brake, "switchBrakeEnabled").IsOn = true;
                    Field<ComboBoxEdit>(brake, "cmbBrakeEffect").SelectedItem = new BrakeEffectModeData(BrakeMode.Both);
                    var turbo = Page<Devices.EssVersion2.PanelTurbo>(panel);
                    Field<ToggleSwitch>(turbo, "switchValveTriggerEnabled").IsOn = true;
                    Field<EditBar>(turbo, "editTurboVolume").Value = 120;
                    var custom = Page<Devices.EssVersion2.ForVehicles.PanelCustom>(panel);
                    Field<ToggleSwitch>(custom, "switchCustomTrigger_Enabled").IsOn = true;
                    Field<EditBar>(custom, "editCustomVolume").Value = 80;
                    Field<SpinEdit>(custom, "numCustomAudioPlayCount").Value = 3;
                    var idle = Field<Devices.Aircraft.ConfigItemPanes.PaneEngineIdle>(Page<Devices.EssVersion2.ForVehicles.PanelEngine>(panel), "paneEngineIdle");
                    Field<ToggleSwitch>(idle, "switchAutoOff").IsOn = true;
                    Field<EditBar>(idle, "editEngineOffDelay").Value = 7;

                    // The SpinEdit inside the brake volume EditBar, kept so that typing can go
                    // through ProgramFixture.UserType.
                    volume = Field<SpinEdit>(Field<EditBar>(brake, "editBrakeVolume"), "edit");
                    return 0;
                });
                Control save = Field<Control>(panel, "btnOK");

                // A brake volume above its 200 % is typed in and saved, as a user does: the page refuses it.
                ProgramFixture.UserType(volume, "300");
                ProgramFixture.UserClick(save);
                // A non-empty ErrorText marks the refusal. The file must then be unchanged, and
                // the brake page must still be modified with OK still visible.
                ProgramFixture.Wait(() => ProgramFixture.OnUI(() => volume.ErrorText) != "");
                Assert.Equal(before, State(module, "audio1.cfg"));
                Assert.True(ProgramFixture.OnUI(() => Page<Devices.EssVersion2.PanelBrake>(panel).Modified && save.Visible));

                // A single digit typed over it is taken.
                ProgramFixture.UserType(volume, "9");
                // Tab leaves the editor before the save click.
                ProgramFixture.User("key Tab");
                ProgramFixture.UserClick(save);
                // OK going hidden marks a finished save; the file is decoded after that.
                ProgramFixture.Wait(() => !ProgramFixture.OnUI(() => save.Visible));
                var config = new SelneRia.Devices.EssVersion2.AudioConfig();
                config.FromBytes(State(module, "audio1.cfg"), 0);
                Assert.Equal(BrakeMode.Both, config.BrakeMode);
                Assert.Equal((byte)9, config.BrakeVolume);
                Assert.True(config.TurboEnabled);
                Assert.Equal((byte)120, config.TurboVolume);
                // Turning the custom trigger switch on is expected to read back as the AUX trigger
                // mode.
                Assert.Equal(TriggerMode.AUX, config.CustomAudioTriggerMode);
                Assert.Equal((byte)80, config.CustomVolume);
                Assert.Equal(3, config.CustomAudioPlayCount);
                // The delay of 7 set on the page reads back as 7000.
                Assert.Equal(7000, config.EngineAutoOffDelay);

                // An aircraft module opened next on the same page gets an aircraft settings pane.
                string state = Directory.CreateDirectory(module.State + ".aircraft").FullName;
                foreach (string file in Directory.GetFiles(module.State))
                    File.Copy(file, Path.Combine(state, Path.GetFileName(file)));
                byte[] isn = Guid.NewGuid().ToByteArray();
                // A random Guid with its last four bytes zeroed gives a new ISN, different from
                // the first module's.
                Array.Clear(isn, 12, 4);
                // Only lines that start with "ISN=" and the exact line "VehicleTypes=1" are
                // rewritten; every other line is copied unchanged.
                File.WriteAllLines(Path.Combine(state, "identity.txt"), File.ReadAllLines(Path.Combine(state, "identity.txt"))
                    .Select(l => l.StartsWith("ISN=") ? "ISN=" + new Guid(isn) : l == "VehicleTypes=1" ? "VehicleTypes=2" : l));
                using (StandIn aircraft = new StandIn(98, 2, state))
                {
                    // The page object returned for the second module must be the same object as
                    // before.
                    Assert.Same(page, DeviceScreensTests.OpenPage(aircraft));
                    ProgramFixture.OnUI(() =>
                    {
                        Click(Field<Control>(Descendants(page).OfType<PanelVehicleItem>().First(i => i.VehicleItem != null && i.VehicleItem.VehicleId == 0), "btnConfig"));
                        return 0;
                    });
                    // After opening, paneVehicleConfig must now hold the ForAircrafts panel type.
                    Assert.IsType<Devices.EssVersion2.ForAircrafts.VehicleConfigurationPanel>(ProgramFixture.OnUI(() => Field<object>(page, "paneVehicleConfig")));
                }
            }
        }

        [Fact]
        public void FirstGenerationWindow_SavesPowerPage()
        {
            // The module's LED trigger is reversed (byte 78: Led1Config's reversed flag) in the state
            // that the stand-in starts from; the stand-in, with no input, only writes that state.
            string state = Path.Combine(Path.GetTempPath(), "SelneRia.UI.Tests." + Guid.NewGuid().ToString("N"));
            // DeviceSim runs directly with generation 1 and the state path; its input is closed at
            // once so it ends after writing the state.
            using (Process create = Process.Start(new ProcessStartInfo("mono", "\"" + StandIn.Sim + "\" 1 " + state) { UseShellExecute = false, RedirectStandardInput = true }))
            {
                create.StandardInput.Close();
                create.WaitForExit();
            }
            byte[] system = File.ReadAllBytes(Path.Combine(state, "system.cfg"));
            // Sets to 1 the byte that the comment above places the reversed flag in, before the
            // module starts.
            system[78] = 1;
            File.WriteAllBytes(Path.Combine(state, "system.cfg"), system);
            using (StandIn module = new StandIn(97, 1, state))
            {
                Devices.ModuleContentPanel page = DeviceScreensTests.OpenPage(module);
                // Set on the pool thread and checked only after the settings window has been
                // worked.
                bool ledReversedShown = false;
                // The settings window is modal: it is worked from here once it shows.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    Devices.DeviceConfigForm form = null;
                    // Polls Application.OpenForms until the modal window exists.
                    ProgramFixture.Wait(() => (form = Application.OpenForms.OfType<Devices.DeviceConfigForm>().FirstOrDefault()) != null);
                    form.Invoke(new MethodInvoker(() =>
                    {
                        ledReversedShown = Field<ToggleSwitch>(Page<Devices.EssVersion1.Common.PanelLED>(form), "switchLedTrigger_Reversed").IsOn;
                        // Switches to the power page before that panel is fetched.
                        form.ChangePanel("power");
                        var power = Page<Devices.EssVersion1.Common.PanelPower>(form);
                        Field<ToggleSwitch>(power, "switchLowWarning").IsOn = true;
                        Field<ComboBoxEdit>(power, "cmbBatteryCellCount").SelectedItem = 2;
                        Click(Field<Control>(form, "btnOK"));
                        form.Close();
                    }));
                });
                // This click opens the modal window, so the pool thread has to be queued first.
                ProgramFixture.OnUI(() => { Click(Field<Control>(page, "btnConfig")); return 0; });

                // The first-generation DeviceConfig, not the Devices.DeviceConfig decoder used for
                // generation 2.
                var config = new SelneRia.Devices.EssVersion1.DeviceConfig();
                config.FromBytes(State(module, "system.cfg"), 0);
                Assert.True(config.BatteryLowVoltageAlarmEnabled);
                Assert.Equal(2, config.BatteryCellCount);
                Assert.True(ledReversedShown);
                // The reversed flag set in the starting state must survive the save of the power
                // page.
                Assert.True(config.Led1Config.TriggerReversed);
            }
        }
    }
}
