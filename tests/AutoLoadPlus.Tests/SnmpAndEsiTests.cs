/*
 * ESI, LED, macro preset, SNMP device, trap and MIB folder dialogs are opened from a connected
 * MainForm, and the checks are made on the unit the form holds, with no read-back. When a dialog's
 * action opens a further modal box or editor, the first handler defers its steps with Later, so
 * WithModal's next handler can answer the inner form; what that handler captures is asserted once
 * the outer dialog has closed. Two tests instead create a dialog and call LoadSettings and
 * SaveSettings on it directly. SNMP tests set the static MainForm.SnmpDeviceToMib map for the
 * unit's alias to choose which MIB names a device's traps.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValreVex.AutoLoadPlus.Dialogs.Settings;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The settings dialogs of the ESI, the front panel LEDs, the macro presets, the SNMP devices and traps, and
    /// the MIB folder, opened from the main window's tools as a user opens them.
    /// </summary>
    public class SnmpAndEsiTests
    {
        /// <summary>
        /// The MIB mapped to devices in the SNMP tests; the last test also expects a file of this
        /// name in the MIB folder after switching back to the default.
        /// </summary>
        private const string ExampleMib = "ALP-EXAMPLE-MIB.mib";

        /// <summary>
        /// The unit selected in the navigator; dialog changes are read from this object directly,
        /// without saving or reconnecting.
        /// </summary>
        private static ArcPlusUnit Unit(MainForm form)
        {
            return (ArcPlusUnit)form.Navigator.GetSelectedUnit();
        }

        /// <summary>
        /// Clicks the tool with this caption on a dialog's shown toolbars.
        /// </summary>
        private static void ClickDialogTool(Control parent, string caption)
        {
            // Only the first visible ToolStrip at a level is searched, and the method returns
            // after clicking in it; First throws if that strip has no matching item. Ampersands
            // are dropped so a mnemonic caption such as "&Edit" matches "Edit".
            foreach (ToolStrip strip in parent.Controls.OfType<ToolStrip>().Where(s => s.Visible))
            {
                strip.Items.Cast<ToolStripItem>().First(i => i.Text.Replace("&", string.Empty) == caption).PerformClick();
                return;
            }

            // With no visible strip at this level the search goes on into every child control.
            foreach (Control child in parent.Controls)
            {
                ClickDialogTool(child, caption);
            }
        }

        /// <summary>
        /// Runs an action on a dialog once its handler has returned, so a modal form the action opens is
        /// answered by the next handler.
        /// </summary>
        private static void Later(Form dialog, Action action)
        {
            // BeginInvoke posts the action to the dialog's message loop, so it runs after the
            // WithModal handler returns. A modal form the action opens is then met by the next
            // handler rather than blocking inside this one.
            dialog.BeginInvoke(action);
        }

        [Fact]
        public void EsiPinIsSavedAndAPinWithALetterIsRefused()
        {
            string message = null;
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "EsiSettings"),
                    dialog => Later(dialog, () =>
                    {
                        // A pin with a letter; ValidateChildren runs the validation that raises
                        // the refusal box, which the third handler answers.
                        TestSupport.Find<TextBox>(dialog, "txtSystemPin").Text = "12a4";
                        dialog.ValidateChildren();
                        // A valid pin replaces it, and closing with OK is expected to store it as
                        // MasterPin.
                        TestSupport.Find<TextBox>(dialog, "txtSystemPin").Text = "4321";
                        dialog.DialogResult = DialogResult.OK;
                    }),
                    box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });

                Assert.Contains("A pin can only use the digits 0 - 9.", message);
                Assert.Equal("4321", Unit(form).EsiSettings.MasterPin);
            }
        }

        [Fact]
        public void EsiTimeoutsShowInSecondsWithinTheirRange()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (EsiSettings dialog = new EsiSettings { MainForm = form })
            {
                ArcPlusUnit unit = Unit(form);
                // Timeouts are held in milliseconds: 45000 is expected to show as 45 in nudLogOn.
                unit.EsiSettings.LogOnTimeout = 45000;
                // A greeting timeout of 0 must come back as 1000 after a load and a save, so the
                // shown seconds never go below 1.
                unit.EsiSettings.GreetingTimeout = 0;
                dialog.LoadSettings(unit, form.NetworkManager);

                Assert.Equal(45, TestSupport.Find<NumericUpDown>(dialog, "nudLogOn").Value);
                dialog.SaveSettings(unit);
                Assert.Equal(45000u, unit.EsiSettings.LogOnTimeout);
                Assert.Equal(1000u, unit.EsiSettings.GreetingTimeout);
            }
        }

        [Fact]
        public void LedMappingModeWritesTheShownMapping()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "FrontPanelLeds"), dialog =>
                {
                    // Choosing mapping mode and pressing OK must write the mapping the dialog
                    // shows; LED 2 is expected to hold status parameter 2.
                    TestSupport.Find<RadioButton>(dialog, "optMapping").Checked = true;
                    dialog.DialogResult = DialogResult.OK;
                });

                Assert.Equal(FrontPanelLedMode.Mapping, Unit(form).FrontPanelLedMode);
                Assert.Equal(new Pid(PidParameter.Status, 2), Unit(form).FrontPanelLeds[2].Pid);
            }
        }

        [Fact]
        public void MacroPresetChosenInTheGridIsSaved()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "MacroPresets"), dialog =>
                {
                    // Row 4 of the UltraGrid maps to MacroPresets[4], so a value of 7 in its Macro
                    // cell must be saved there.
                    TestSupport.Find<UltraGrid>(dialog, "grdMacroPresets").Rows[4].Cells["Macro"].Value = 7;
                    dialog.DialogResult = DialogResult.OK;
                });

                Assert.Equal(7, Unit(form).EsiSettings.MacroPresets[4].Value);
            }
        }

        [Fact]
        public void EditedSnmpDeviceKeepsItsSlotAndShowsItsOwnMib()
        {
            string mib = null;
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusUnit unit = Unit(form);
                // Only slots 0 and 2 are named. Slot 1 maps to an empty MIB name and slot 2 to
                // ExampleMib, so the editor must show the edited slot's own MIB, not its
                // neighbour's.
                unit.SnmpAsManager.Devices[0].Name = "Exciter";
                unit.SnmpAsManager.Devices[2].Name = "Transmitter";
                MainForm.SnmpDeviceToMib.Set(unit.Alias, 1, string.Empty);
                MainForm.SnmpDeviceToMib.Set(unit.Alias, 2, ExampleMib);

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SNMPDevices"),
                    dialog => Later(dialog, () =>
                    {
                        // List item 1 is expected to edit slot 2, as the asserts show, so the list
                        // position is not the slot index. Edit opens the editor modally, and
                        // DialogResult is set only after the editor handler has closed it.
                        TestSupport.Find<ListView>(dialog, "lvwDevices").Items[1].Selected = true;
                        ClickDialogTool(dialog, "Edit");
                        dialog.DialogResult = DialogResult.OK;
                    }),
                    editor =>
                    {
                        // The MIB the editor preselects is captured before its port is changed.
                        mib = (string)TestSupport.Find<ComboBox>(editor, "cboMib").SelectedItem;
                        TestSupport.Find<NumericUpDown>(editor, "nudPort").Value = 1161;
                        TestSupport.ClickButton(editor, "OK");
                    });

                Assert.Equal(ExampleMib, mib);
                Assert.Equal(1161, unit.SnmpAsManager.Devices[2].Port);
                // The edited slot keeps its name while taking the new port.
                Assert.Equal("Transmitter", unit.SnmpAsManager.Devices[2].Name);
            }
        }

        [Fact]
        public void PollRateIsLeftAloneOnFirmwareWithoutIt()
        {
            using (TestDevice device = new TestDevice("5.0.5.0"))
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                byte pollRate = Unit(form).SnmpAsManager.PollRate;
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SNMPDevices"), dialog => dialog.DialogResult = DialogResult.OK);

                Assert.Equal(pollRate, Unit(form).SnmpAsManager.PollRate);
            }
        }

        [Fact]
        public void TrapAddedByItsMibNameIsSaved()
        {
            string shown = null;
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusUnit unit = Unit(form);
                unit.SnmpAsManager.Devices[0].Name = "Transmitter";
                MainForm.SnmpDeviceToMib.Set(unit.Alias, 0, ExampleMib);

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SnmpV1Traps"),
                    dialog => Later(dialog, () =>
                    {
                        // "Add..." opens the trap dialog, which the third handler answers; once it
                        // closes, list item 0 must show "v1: " and the trap name taken from device
                        // 0's MIB.
                        ClickDialogTool(dialog, "Add...");
                        shown = TestSupport.Find<ListView>(dialog, "lvwDevices").Items[0].SubItems[1].Text;
                        dialog.DialogResult = DialogResult.OK;
                    }),
                    trapDialog =>
                    {
                        ComboBox traps = TestSupport.Find<ComboBox>(trapDialog, "cboSpecificTrap");
                        // Single throws unless exactly one entry has this name, so the trap list
                        // must be filled from ExampleMib through device 0's mapping.
                        traps.SelectedItem = traps.Items.Cast<object>().Single(t => t.ToString() == "alpTransmitterOff");
                        TestSupport.Find<TextBox>(trapDialog, "txtMessage").Text = "Transmitter off";
                        TestSupport.ClickButton(trapDialog, "OK");
                    });

                SnmpAsManagerV1TrapSetting trap = unit.SnmpAsManager.V1Traps[0];
                Assert.Equal("v1: alpTransmitterOff", shown);
                // Picking the trap by name is expected to store generic trap 6 and specific trap 2
                // for device 0.
                Assert.Equal(0, trap.Device);
                Assert.Equal(6, trap.GenericTrap);
                Assert.Equal(2, trap.SpecificTrap);
                Assert.Equal("Transmitter off", trap.AlarmMessage);
            }
        }

        [Fact]
        public void V2TrapsKeepTheirOwnSlotsBesideManyV1Traps()
        {
            // Encoded OID bytes given to two v2 traps; they are only compared back, with OidLength
            // set to their count.
            byte[] oid = { 43, 6, 1, 4, 1, 129, 253, 89, 0, 1 };
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (SnmpTrapsDialog dialog = new SnmpTrapsDialog { MainForm = form })
            {
                ArcPlusUnit unit = Unit(form);
                unit.SnmpAsManager.Devices[0].Name = "Transmitter";
                MainForm.SnmpDeviceToMib.Set(unit.Alias, 0, ExampleMib);
                // The first 40 v1 traps are given device 0, so list items 0 to 39 are v1 and the
                // v2 traps are expected at items 40 and 41.
                for (int i = 0; i < 40; i++)
                {
                    unit.SnmpAsManager.V1Traps[i].Device = 0;
                }

                // Device 1 has no MIB of its own, so its trap is named from the MIB folder's files.
                MainForm.SnmpDeviceToMib.Set(unit.Alias, 1, string.Empty);
                for (int i = 0; i < 2; i++)
                {
                    // v2 trap 0 is on device 0, named from ExampleMib, and trap 1 is on device 1;
                    // both must show the same name.
                    unit.SnmpAsManager.V2Traps[i].Device = (byte)i;
                    unit.SnmpAsManager.V2Traps[i].Oid = oid;
                    unit.SnmpAsManager.V2Traps[i].OidLength = (byte)oid.Length;
                }

                dialog.LoadSettings(unit, form.NetworkManager);
                ListView traps = TestSupport.Find<ListView>(dialog, "lvwDevices");
                string[] shown = { traps.Items[40].SubItems[1].Text, traps.Items[41].SubItems[1].Text };
                // The save must keep the v2 traps in their own slots. The never-set v2 slot 2 is
                // expected to read device 255, and v1 slot 39 must keep device 0.
                dialog.SaveSettings(unit);

                Assert.Equal(new[] { "v2: alpHighReflectedPower", "v2: alpHighReflectedPower" }, shown);
                Assert.Equal(oid, unit.SnmpAsManager.V2Traps[0].Oid);
                Assert.Equal(1, unit.SnmpAsManager.V2Traps[1].Device);
                Assert.Equal(255, unit.SnmpAsManager.V2Traps[2].Device);
                Assert.Equal(0, unit.SnmpAsManager.V1Traps[39].Device);
            }
        }

        [Fact]
        public void MibFolderMustExistAndOkReloadsTheDeviceToMibMap()
        {
            // A unique folder name under the temp path, so runs do not share a MIB folder.
            string folder = Path.Combine(Path.GetTempPath(), "alp-mibs-" + Guid.NewGuid().ToString("N"));
            string message = null;
            Directory.CreateDirectory(folder);
            // One map line, read back as alias 7, slot 3 and OTHER-MIB.mib, as the Get(7, 3)
            // assert shows.
            File.WriteAllText(Path.Combine(folder, "DeviceToMib.txt"), "7,3,OTHER-MIB.mib");
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "MibLocation"),
                    dialog => Later(dialog, () =>
                    {
                        TestSupport.Find<RadioButton>(dialog, "rdoFolder").Checked = true;
                        // The first OK names a missing folder; it must raise the "does not exist"
                        // box and leave the dialog open.
                        TestSupport.Find<TextBox>(dialog, "txtFolder").Text = folder + "-missing";
                        TestSupport.ClickButton(dialog, "OK");
                        // The second OK uses the real folder; it closes the dialog and reloads the
                        // map from that folder's DeviceToMib.txt.
                        TestSupport.Find<TextBox>(dialog, "txtFolder").Text = folder;
                        TestSupport.ClickButton(dialog, "OK");
                    }),
                    box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                Assert.Contains("does not exist", message);
                Assert.Equal("OTHER-MIB.mib", MainForm.SnmpDeviceToMib.Get(7, 3));
                Assert.Equal(folder, Paths.UserFolders[AutoLoadUserFolder.Mibs]);

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "MibLocation"), dialog =>
                {
                    // Switching back to the default folder reloads the map from there, where alias
                    // 7 slot 3 has no entry and gives an empty name.
                    TestSupport.Find<RadioButton>(dialog, "rdoDefault").Checked = true;
                    TestSupport.ClickButton(dialog, "OK");
                });
                Assert.Equal(string.Empty, MainForm.SnmpDeviceToMib.Get(7, 3));
                Assert.Equal(Paths.UserFolders[AutoLoadUserFolder.DefaultMibs], Paths.UserFolders[AutoLoadUserFolder.Mibs]);
                Assert.True(File.Exists(Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Mibs], ExampleMib)));
            }

            // Reached only when every assert has passed; a failing test leaves the folder behind.
            Directory.Delete(folder, true);
        }
    }
}
