/*
 * Checks Plus-X device handling and the ArC-16 and GSC imports. The three tests that change a unit
 * connect a MainForm to a TestDevice, drive a dialog inside TestSupport.WithModal, click Save and
 * read a fresh unit back with TestSupport.ConnectUnit. The asserts therefore see what reached the
 * device rather than the dialog's state. The GSC tests share the Archive XML, which WriteArchive
 * puts in a temp file. The ArC-16 test builds a raw image with Put and PutText. The other tests
 * read the shipped device list, a Plus-X device file and the label trimmer without connecting a
 * device.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Gsc;
using ValreVex.AutoLoadPlus.PlusXDevices;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.Gsc.Configuration;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// Plus-X device assignment, the list of shipped devices, and the ArC-16 and GSC imports.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// One channel each of meters, status and commands, with text longer than the unit keeps.
        /// The 23-character meter label comes back from the import cut to 20 as 'TX FWD POWER LONG
        /// LA' and the units KWATT cut to four, while the 24-character A label is kept whole;
        /// AlarmDelay 5000 is expected back as 5.
        /// </summary>
        private const string Archive =
            "<GscArchive><SiteUnitName SiteName='Hilltop' />" +
            "<Meters><Channel Label='TX FWD POWER LONG LABEL' Units='KWATT' MeterType='AnalogInput5Vdc'><SecondUpperLimit Value='12.5' Severity='Major' AlarmDelay='5000' /></Channel></Meters>" +
            "<Status><Channel><A Label='TX OFF' /><B Label='TX ON' /></Channel></Status>" +
            "<Commands><Channel ALabel='PLATE ON AND RAISE POWER' BLabel='PLATE OFF' Mode='Normal' Duration='500' /></Commands>" +
            "</GscArchive>";

        [Fact]
        public void PlusXDevicesAssignedDeviceMapsItsChannels()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "PlusXDevices"), dialog =>
                {
                    // Row index 2 is the slot the asserts read back as PlusXDevices[2], and as
                    // PlusXDeviceId 2 on the mapped channels.
                    TestSupport.Find<ListView>(dialog, "lvwDevices").Items[2].Selected = true;
                    ComboBox devices = TestSupport.Find<ComboBox>(dialog, "cboDevice");
                    // The combo holds device objects, so the one FindDevice(100) returns is
                    // located with IndexOf; type 100 is the device asserted below as 'Site Sensor
                    // Module'.
                    devices.SelectedIndex = devices.Items.IndexOf(PlusXManager.Devices.FindDevice(100));
                    TestSupport.Find<CheckBox>(dialog, "chkAutoSet").Checked = true;
                    // With auto-set on and start channel 5, the asserts find the mapped meter and
                    // command at index 4 of the unit's lists and the mapped status label at index
                    // 5.
                    TestSupport.Find<NumericUpDown>(dialog, "nudStartChannel").Value = 5;
                    TestSupport.ClickButton(dialog, "OK");
                });

                TestSupport.ClickTool(form, "Save");
                // ConnectUnit reads a new unit from the device after Save, so only settings that
                // were written are seen.
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)unit.MeterChannels[4];
                ArcPlusCommandChannel command = (ArcPlusCommandChannel)unit.CommandChannels[4];
                Assert.Equal(100, unit.PlusXDevices[2].DeviceType);
                Assert.Equal("Site Sensor Module", unit.PlusXDevices[2].Description);
                Assert.Equal(VirtualChannelMode.PlusX, meter.VirtualChannelMode);
                Assert.Equal(2, meter.PlusXDeviceId);
                Assert.Equal(1, meter.PlusXDeviceChannel);
                Assert.Equal("Room Temperature", meter.Label);
                Assert.Equal("Smoke Alarm", unit.StatusChannels[5].LabelOn);
                Assert.Equal(CommandOverrideMode.PlusX, command.OverrideMode);
                Assert.Equal(2, command.PlusXDeviceId);
                Assert.Equal(20, command.PlusXDeviceChannel);
                Assert.Equal("Fan On", command.RaiseLabel);
            }
        }

        [Fact]
        public void SupportedPlusXDevicesListsTheShippedDevice()
        {
            // No device is connected here; only the shared test setup runs before an unconnected
            // MainForm opens the device list.
            TestSupport.Initialize();
            ListViewItem[] devices = null;
            using (MainForm form = new MainForm())
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SupportedPlusXDevices"), dialog =>
                {
                    // The items are copied into an array before Close, so they can still be
                    // checked after the dialog and form are gone.
                    devices = TestSupport.Find<ListView>(dialog, "lvwDevices").Items.Cast<ListViewItem>().ToArray();
                    TestSupport.ClickButton(dialog, "Close");
                });
            }

            // Subitem 1 holds the device type as text, the same 100 that the assignment test
            // passes to FindDevice.
            Assert.Contains(devices, i => i.Text == "Site Sensor Module" && i.SubItems[1].Text == "100");
        }

        [Fact]
        public void PlusXDeviceFileSkipsACommentAndARepeatedChannelNumber()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // Channel number 1 appears in Meters and again in Status, and Meters also holds an XML
            // comment node; only the repeat is reported, so a channel number must be unique across
            // the whole device.
            File.WriteAllText(file, "<PlusXDevice><DeviceInfo><DeviceID>7</DeviceID></DeviceInfo>" +
                "<Meters><!-- sensors --><Channel><ChannelNumber>1</ChannelNumber></Channel></Meters>" +
                "<Status><Channel><ChannelNumber>1</ChannelNumber></Channel><Channel><ChannelNumber>2</ChannelNumber></Channel></Status></PlusXDevice>");
            PlusXDevice device = null;
            string message = null;

            // The constructor reports the rejected channel in a message box, so it runs under
            // WithModal, which captures the box text and presses OK.
            TestSupport.WithModal(() => device = new PlusXDevice(file), box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });

            File.Delete(file);
            Assert.Contains("Channel number 1 is invalid", message);
            // Meters keeps channel 1 and Status keeps only channel 2, because its channel 1 was
            // the repeat.
            Assert.Equal(new[] { 1 }, device.MeterChannels.Select(c => c.Number));
            Assert.Equal(new[] { 2 }, device.StatusChannels.Select(c => c.Number));
            // The MeterChannels indexer takes a channel number, not a position: its only channel
            // is number 1, yet index 1 returns it, the same object as FindChannel(1).
            Assert.Same(device.MeterChannels[1], device.FindChannel(1));
        }

        [Fact]
        public void ImportArc16CopiesTheTickedSettings()
        {
            // The image is 0x140 rows of 8 bytes, 2560 bytes in all, and is zero wherever the Put
            // calls do not write.
            byte[] image = new byte[0x140 * 8];
            Put(image, 0x00, 0, 2);
            Put(image, 0x02, 0, (byte)'C');
            Put(image, 0x02, 6, 1);
            Put(image, 0x04, 1, 3);
            // Put and PutText write at row * 8 + column, so row 0x2A, column 3 starts at byte 339.
            PutText(image, 0x2A, 3, "RIDGE");
            PutText(image, 120, 0, "1234");
            PutText(image, 120, 6, "5678");
            // The welcome message is written as the word bytes from EsiPhrase.Parse, starting at
            // byte 121 * 8 + 2 = 970, and is expected back as the same text.
            Put(image, 121, 2, EsiPhrase.Parse("welcome to the site").Words.ToArray());
            // These rows lie past 0x100; row 0x100 + 0x30 starts at byte 0x980, which is 2432.
            PutText(image, 0x100 + 0x30, 0, "PA VOLTS");
            PutText(image, 0x100 + 0x30 + 0x08, 0, "KV");
            Put(image, 0x100 + 0x30 + 0x0C, 0, 0x42);
            PutText(image, 0x100 + 0x30 + 0x0D, 0, "DOOR");
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "ImportArc16"), dialog =>
                {
                    TestSupport.Find<TextBox>(dialog, "txtFile").Text = file;
                    CheckedListBox settings = TestSupport.Find<CheckedListBox>(dialog, "clbSettings");
                    // Unticking the 'Status 2: DOOR / ' entry keeps that label out of the import,
                    // which is why StatusChannels[1].LabelOn is asserted empty although DOOR is in
                    // the image.
                    settings.SetItemChecked(settings.Items.IndexOf("Status 2: DOOR / "), false);
                    TestSupport.ClickButton(dialog, "Import");
                });

                TestSupport.ClickTool(form, "Save");
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)unit.MeterChannels[1];
                Assert.Equal("RIDGE", unit.UnitName);
                // The site letter is checked by reading the file again through Arc16.SiteSettings
                // and EepromReader, not through the unit.
                Assert.Equal((byte)'C', new Arc16.SiteSettings(new EepromReader(file)).SiteLetter);
                Assert.Equal("1234", unit.EsiSettings.MasterPin);
                Assert.Equal("5678", unit.EsiSettings.UserPin);
                Assert.Equal("welcome to the site", unit.EsiSettings.WelcomeMessage.ToString());
                Assert.Equal(3, unit.EsiSettings.RingCount);
                Assert.Equal("PA VOLTS", meter.Label);
                Assert.Equal("KV", meter.Units);
                Assert.Equal(2, meter.DecimalPlaces);
                Assert.Equal(MeterType.Squared, meter.AnalogType);
                Assert.Equal("", unit.StatusChannels[1].LabelOn);
            }

            File.Delete(file);
        }

        [Fact]
        public void ImportGscPutsTheArchiveIntoTheUnit()
        {
            string file = WriteArchive();
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "ImportGsc"), dialog =>
                {
                    TestSupport.Find<TextBox>(dialog, "txtFile").Text = file;
                    // Combo index 2 gives two decimal places; with chkRelayAIsLower ticked, the
                    // archive's ALabel lands in LowerLabel and BLabel in RaiseLabel; start channel
                    // 3 puts the imported channels at index 2.
                    TestSupport.Find<ComboBox>(dialog, "cboDecimalPlaces").SelectedIndex = 2;
                    // With chkLowIsOff cleared, the status A label 'TX OFF' is what LabelOn
                    // receives.
                    TestSupport.Find<CheckBox>(dialog, "chkLowIsOff").Checked = false;
                    TestSupport.Find<CheckBox>(dialog, "chkRelayAIsLower").Checked = true;
                    TestSupport.Find<NumericUpDown>(dialog, "nudStartChannel").Value = 3;
                    TestSupport.ClickButton(dialog, "Import");
                });

                TestSupport.ClickTool(form, "Save");
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)unit.MeterChannels[2];
                ArcPlusCommandChannel command = (ArcPlusCommandChannel)unit.CommandChannels[2];
                Assert.Equal("Hilltop", unit.UnitName);
                Assert.Equal("TX FWD POWER LONG LA", meter.Label);
                Assert.Equal("KWAT", meter.Units);
                Assert.Equal(2, meter.DecimalPlaces);
                Assert.Equal(12.5f, meter.Value2U);
                Assert.Equal(5, meter.AlarmDelay);
                Assert.True(meter.AlarmEnable);
                Assert.Equal("TX OFF", unit.StatusChannels[2].LabelOn);
                Assert.Equal("PLATE ON AND RAISE POWER", command.LowerLabel);
                Assert.Equal("PLATE OFF", command.RaiseLabel);
                Assert.Equal(ValreVex.RemoteControls.ObjectModel.CommandMode.Normal, command.Mode);
            }

            File.Delete(file);
        }

        [Theory]
        [InlineData("5.0.10.0", "TX FWD P", "PLATE ON AND")]
        [InlineData("5.0.11.0", "TX FWD POWER LONG LA", "PLATE ON AND RAISE POWER")]
        public void LabelTrimmerKeepsLongLabelsFromLongLabelVersion(string firmware, string meterLabel, string commandLabel)
        {
            string file = WriteArchive();
            SetFileCollection archive = new SetFileCollection(file);
            // The file can be deleted at once, because the asserts read only the SetFileCollection
            // built from it.
            File.Delete(file);

            LabelTrimmer.Trim(archive, new Version(firmware));

            Assert.Equal(meterLabel, archive.OfType<Meters>().Single().Channels[0].ChannelLabel);
            Assert.Equal(commandLabel, archive.OfType<Commands>().Single().Channels[0].ALabel);
        }

        private static string WriteArchive()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Archive);
            return file;
        }

        /// <summary>
        /// Writes values into the image from column column of row row (rows of 8 bytes).
        /// </summary>
        private static void Put(byte[] image, int row, int column, params byte[] values)
        {
            // Array.CopyTo throws if the values run past the end of the image, so a wrong row or
            // column fails the test instead of writing elsewhere.
            values.CopyTo(image, row * 8 + column);
        }

        private static void PutText(byte[] image, int row, int column, string text)
        {
            // ASCII gives one byte per character, and any character outside ASCII becomes '?'.
            Put(image, row, column, Encoding.ASCII.GetBytes(text));
        }
    }
}
