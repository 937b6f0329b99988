using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Dialogs;
using ValreVex.AutoLoadPlus.Gsc;
using ValreVex.AutoLoadPlus.PlusXDevices;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// Plus-X device assignment, the list of shipped devices, and the ArC-16 and GSC imports.
    /// </summary>
    public class ImportTests
    {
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
            {
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                using (Dialogs.Settings.PlusXDevices dialog = new Dialogs.Settings.PlusXDevices())
                {
                    dialog.LoadSettings(unit, null);
                    TestSupport.WithModal(() => dialog.ShowDialog(), form =>
                    {
                        TestSupport.Find<ListView>(form, "lvwDevices").Items[2].Selected = true;
                        ComboBox devices = TestSupport.Find<ComboBox>(form, "cboDevice");
                        devices.SelectedIndex = devices.Items.IndexOf(PlusXManager.Devices.FindDevice(100));
                        TestSupport.Find<CheckBox>(form, "chkAutoSet").Checked = true;
                        TestSupport.Find<NumericUpDown>(form, "nudStartChannel").Value = 5;
                        TestSupport.ClickButton(form, "OK");
                    });
                    dialog.SaveSettings(unit);
                }

                unit.MySite.Save(unit);
                unit = TestSupport.ConnectUnit(device);
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)unit.MeterChannels[4];
                Assert.Equal(100, unit.PlusXDevices[2].DeviceType);
                Assert.Equal("Site Sensor Module", unit.PlusXDevices[2].Description);
                Assert.Equal(VirtualChannelMode.PlusX, meter.VirtualChannelMode);
                Assert.Equal(2, meter.PlusXDeviceId);
                Assert.Equal(1, meter.PlusXDeviceChannel);
                Assert.Equal("Room Temperature", meter.Label);
                Assert.Equal("Smoke Alarm", unit.StatusChannels[5].LabelOn);
                Assert.Equal("Fan On", unit.CommandChannels[4].RaiseLabel);
            }
        }

        [Fact]
        public void SupportedPlusXDevicesListsTheShippedDevice()
        {
            TestSupport.Initialize();
            using (SupportedPlusXDevicesDialog dialog = new SupportedPlusXDevicesDialog())
            {
                Assert.Contains(TestSupport.Find<ListView>(dialog, "lvwDevices").Items.Cast<ListViewItem>(), i => i.Text == "Site Sensor Module" && i.SubItems[1].Text == "100");
            }
        }

        [Fact]
        public void ImportArc16CopiesTheTickedSettings()
        {
            byte[] image = new byte[0x200];
            Put(image, 0x00, 0, 2, 8);
            Put(image, 0x02, 6, 1, 1);
            Put(image, 0x04, 1, 3, 8);
            PutText(image, 0x2A, 3, "RIDGE");
            PutText(image, 120, 0, "1234");
            PutText(image, 0x100 + 0x30, 0, "PA VOLTS");
            PutText(image, 0x100 + 0x30 + 0x08, 0, "KV");
            Put(image, 0x100 + 0x30 + 0x0C, 0, 0x42, 8);
            PutText(image, 0x100 + 0x30 + 0x0D, 0, "DOOR");
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                using (ImportArc16Wizard wizard = new ImportArc16Wizard())
                {
                    wizard.LoadSettings(unit, null);
                    TestSupport.WithModal(() => wizard.ShowDialog(), form =>
                    {
                        TestSupport.Find<TextBox>(form, "txtFile").Text = file;
                        CheckedListBox settings = TestSupport.Find<CheckedListBox>(form, "clbSettings");
                        settings.SetItemChecked(settings.Items.IndexOf("Status 2: DOOR / "), false);
                        TestSupport.ClickButton(form, "Import");
                    });
                    wizard.SaveSettings(unit);
                }

                unit.MySite.Save(unit);
                unit = TestSupport.ConnectUnit(device);
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)unit.MeterChannels[1];
                Assert.Equal("RIDGE", unit.UnitName);
                Assert.Equal("1234", unit.EsiSettings.MasterPin);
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
            {
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                using (ImportGscWizard wizard = new ImportGscWizard())
                {
                    wizard.LoadSettings(unit, null);
                    TestSupport.WithModal(() => wizard.ShowDialog(), form =>
                    {
                        TestSupport.Find<TextBox>(form, "txtFile").Text = file;
                        TestSupport.Find<ComboBox>(form, "cboDecimalPlaces").SelectedIndex = 2;
                        TestSupport.Find<CheckBox>(form, "chkLowIsOff").Checked = false;
                        TestSupport.Find<CheckBox>(form, "chkRelayAIsLower").Checked = true;
                        TestSupport.Find<NumericUpDown>(form, "nudStartChannel").Value = 3;
                        TestSupport.ClickButton(form, "Import");
                    });
                    wizard.SaveSettings(unit);
                }

                unit.MySite.Save(unit);
                unit = TestSupport.ConnectUnit(device);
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
        /// Writes count bits of value into the image from bit bit of byte byteOffset, least significant first.
        /// </summary>
        private static void Put(byte[] image, int byteOffset, int bit, int value, int count)
        {
            for (int i = 0; i < count; i++)
            {
                int position = byteOffset * 8 + bit + i;
                image[position / 8] |= (byte)((value >> i & 1) << position % 8);
            }
        }

        private static void PutText(byte[] image, int byteOffset, int bit, string text)
        {
            byte[] characters = Encoding.ASCII.GetBytes(text);
            for (int i = 0; i < characters.Length; i++)
            {
                Put(image, byteOffset + i, bit, characters[i], 8);
            }
        }
    }
}
