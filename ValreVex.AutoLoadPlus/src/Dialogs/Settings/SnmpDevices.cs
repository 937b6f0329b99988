/*
 * Lets the user maintain a unit's SNMP device list in a list view and writes the edits back into
 * the unit's SNMP manager slots. LoadSettings fills the list and the poll rate control from the
 * unit. Toolbar clicks go through utmSnmpDevices_ToolClick to add, edit, delete or inspect rows;
 * each row carries the slot index it maps to. SaveSettings copies each row into its slot and
 * blanks the rest. m_unit is set by LoadSettings and read by every toolbar action, so LoadSettings
 * must run before the dialog is used.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpAsManager;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    public partial class SnmpDevices : Form, IEditorDialog<ArcPlusUnit>, IRequiresChannelEditorRefresh
    {
        /// <summary>
        /// Unit passed to LoadSettings; the toolbar actions read its SNMP settings, channels and
        /// alias, while SaveSettings writes to its own parameter.
        /// </summary>
        private ArcPlusUnit m_unit;

        public SnmpDevices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before Add or Edit runs, because both read its SnmpDeviceToMib when building
        /// the editor.
        /// </summary>
        public MainForm MainForm { get; set; }

        #region IUsesUnit

        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            m_unit = unit;

            foreach (SnmpAsManagerDeviceSettings device in m_unit.SnmpAsManager.Devices)
            {
                // Only slots with a non-empty name and no control characters become rows. Any
                // other slot has no row, so SaveSettings counts it as unused and blanks it.
                if (!string.IsNullOrEmpty(device.Name) && !SnmpAsManagerSettings.ContainsControlCharacters(device.Name))
                {
                    lvwDevices.Items.Add(new SnmpDeviceListItem(device));
                }
            }

            // The poll rate is shown, and later saved, only for firmware at or above this version.
            // On older units the panel is hidden and PollRate is left untouched.
            if (unit.FirmwareVersion >= new Version("5.0.7.0"))
            {
                // Clamps into the control's 1..255 range, because NumericUpDown.Value throws when
                // set outside Minimum..Maximum. A stored 0, for example, is shown as 1 and is
                // saved back as 1.
                if (unit.SnmpAsManager.PollRate < nudPollRate.Minimum)
                {
                    nudPollRate.Value = nudPollRate.Minimum;
                }
                else if (unit.SnmpAsManager.PollRate > nudPollRate.Maximum)
                {
                    nudPollRate.Value = nudPollRate.Maximum;
                }
                else
                {
                    nudPollRate.Value = unit.SnmpAsManager.PollRate;
                }
            }
            else
            {
                tlpPollRate.Visible = false;
            }

            // Sets the initial tool state. No row is selected yet, so the selection-based tools
            // start disabled.
            ToggleToolbar();
        }

        #endregion

        #region IEditor<Unit> Members

        /// <summary>
        /// Writes each row into the slot at its DeviceIndex, then clears every slot no row claims.
        /// With slots 0, 1 and 2 and rows holding indices 0 and 2, slot 1 is cleared.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            // Starts with every slot index; each row removes its own, leaving only slots that were
            // deleted or never loaded.
            List<int> unusedIndices = new List<int>();
            for (int i = 0; i < unit.SnmpAsManager.Devices.Count; i++)
            {
                unusedIndices.Add(i);
            }

            foreach (SnmpDeviceListItem item in lvwDevices.Items)
            {
                var device = unit.SnmpAsManager.Devices[item.DeviceIndex];
                unusedIndices.Remove(item.DeviceIndex);
                device.Name = item.Name;
                device.IPAddress = item.IPAddress;
                // Port and SnmpVersion are narrowed by cast to the slot's field types.
                device.Port = (ushort)item.Port;
                device.SnmpVersion = (byte)item.SnmpVersion;
                device.ReadString = item.ReadString;
                device.WriteString = item.WriteString;
            }

            foreach (int index in unusedIndices)
            {
                var device = unit.SnmpAsManager.Devices[index];
                // An empty name is what LoadSettings treats as an unused slot on the next load.
                device.Name = "";
                device.IPAddress = IPAddress.None;
                device.Port = 0;
                device.ReadString = "";
                device.WriteString = "";

            }

            if (unit.FirmwareVersion >= new Version("5.0.7.0"))
            {
                // The control's 1..255 limits keep this value inside byte range.
                unit.SnmpAsManager.PollRate = Convert.ToByte(nudPollRate.Value);
            }
            
            return EditorSaveResult.Default;
        }

        #endregion

        /// <summary>
        /// Dispatches on the tool Key set in the designer; unknown keys do nothing. The toolbar is
        /// refreshed afterwards so Add reflects any row that was just added or removed.
        /// </summary>
        private void utmSnmpDevices_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Add":
                    AddSnmpDevice();
                    break;
                case "Edit":
                    EditSnmpDevice();
                    break;
                case "Delete":
                    DeleteSnmpDevice();
                    break;
                case "Show":
                    ShowOids();
                    break;
                case "TestFill":
                    TestFill();
                    break;
                case "FillChannels":
                    FillChannels();
                    break;
            }

            ToggleToolbar();
        }

        /// <summary>
        /// Testing aid. Points every status, meter and raise/lower OID at the selected device and
        /// switches all meter and status channels to SNMP proxy mode. It needs a selected row,
        /// which the toolbar enforces.
        /// </summary>
        private void FillChannels()
        {
            foreach (var statusOid in m_unit.SnmpAsManager.StatusOids)
            {
                statusOid.DataArgument = 0;
                statusOid.DataType = SnmpAsManagerInput.SnmpDataTypes.None;
                // The selected row's slot index becomes the agent number, narrowed to byte.
                statusOid.DeviceAgent = (byte)((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                statusOid.Oid = new byte[] { 43, 6, 1, 4, 1, 134, 141, 32, 1, 100, 0 };
                statusOid.OidLength = 11;
            }

            foreach (var meterOid in m_unit.SnmpAsManager.MeterOids)
            {
                meterOid.DataArgument = 0;
                meterOid.DataType = SnmpAsManagerInput.SnmpDataTypes.None;
                meterOid.DeviceAgent = (byte)((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                meterOid.Oid = new byte[] { 43, 6, 1, 4, 1, 134, 141, 32, 1, 100, 0 };
                meterOid.OidLength = 11;
            }

            foreach (var outputOid in m_unit.SnmpAsManager.RaiseOnOids)
            {
                // Unlike the status and meter inputs, which get type None and argument 0, the
                // output OIDs get the Data type with argument 1.
                outputOid.DataArgument = 1;
                outputOid.DataType = SnmpCommandDataType.Data;
                outputOid.DeviceAgent = (byte)((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                outputOid.Oid = new byte[] { 43, 6, 1, 4, 1, 134, 141, 32, 1, 100, 0 };
                outputOid.OidLength = 11;
            }


            foreach (var outputOid in m_unit.SnmpAsManager.RaiseOffOids)
            {
                outputOid.DataArgument = 1;
                outputOid.DataType = SnmpCommandDataType.Data;
                outputOid.DeviceAgent = (byte)((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                outputOid.Oid = new byte[] { 43, 6, 1, 4, 1, 134, 141, 32, 1, 100, 0 };
                outputOid.OidLength = 11;
            }


            foreach (var outputOid in m_unit.SnmpAsManager.LowerOnOids)
            {
                outputOid.DataArgument = 1;
                outputOid.DataType = SnmpCommandDataType.Data;
                outputOid.DeviceAgent = (byte)((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                outputOid.Oid = new byte[] { 43, 6, 1, 4, 1, 134, 141, 32, 1, 100, 0 };
                outputOid.OidLength = 11;
            }


            foreach (var outputOid in m_unit.SnmpAsManager.LowerOffOids)
            {
                outputOid.DataArgument = 1;
                outputOid.DataType = SnmpCommandDataType.Data;
                outputOid.DeviceAgent = (byte)((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                outputOid.Oid = new byte[] { 43, 6, 1, 4, 1, 134, 141, 32, 1, 100, 0 };
                outputOid.OidLength = 11;
            }

            // The casts require every meter and status channel to be the Arc Plus type; any other
            // type throws InvalidCastException.
            foreach (var channel in m_unit.MeterChannels)
            {
                ((ArcPlusMeterChannel)channel).VirtualChannelMode = VirtualChannelMode.SNMPProxy;
            }

            foreach (var channel in m_unit.StatusChannels)
            {
                ((ArcPlusStatusChannel)channel).VirtualChannelMode = VirtualChannelMode.SNMPProxy;
            }
        }

        /// <summary>
        /// Replaces all rows with 50 generated devices. Clearing first makes GetNextFreeIndex hand
        /// out 0 through 49 in order, so row i gets slot i, address 192.168.0.(i+1) and port i+1.
        /// Filling all 50 slots leaves Add disabled.
        /// </summary>
        private void TestFill()
        {
            lvwDevices.Items.Clear();

            for (int i = 0; i < 50; i++)
            {
                var listItem = new SnmpDeviceListItem(GetNextFreeIndex());
                // Added before the next GetNextFreeIndex call so that the next iteration sees this
                // index as taken.
                lvwDevices.Items.Add(listItem);
                listItem.Name = "Device " + (i + 1);
                listItem.IPAddress = IPAddress.Parse("192.168.0." + (i + 1));
                listItem.Port = (i + 1);
                listItem.ReadString = "public_" + (i + 1);
                listItem.WriteString = "private_" + (i + 1);
                listItem.UpdateDisplay();
            }
        }

        private void ShowOids()
        {
            using (ShowOidForDevice editor = new ShowOidForDevice())
            {
                editor.LoadSettings(m_unit, (SnmpDeviceListItem)lvwDevices.SelectedItems[0]);
                editor.ShowDialog();
            }
        }

        /// <summary>
        /// Asks first. Yes resets every channel bound to this device to defaults, No only clears
        /// their bindings, and Cancel changes nothing. Yes and No both remove the row. The channel
        /// changes are made on m_unit at once, while the slot itself is blanked only when
        /// SaveSettings runs.
        /// </summary>
        private void DeleteSnmpDevice()
        {
            if (lvwDevices.SelectedItems.Count > 0)
            {
                DialogResult result = MessageBox.Show(this, "Reset channels mapped to this SNMP device to default values?", "SNMP Devices", MessageBoxButtons.YesNoCancel);
                if (result != DialogResult.Cancel)
                {
                    var deviceIndex = ((SnmpDeviceListItem)lvwDevices.SelectedItems[0]).DeviceIndex;
                    var channels = m_unit.GetSnmpChannels(deviceIndex);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            ResetChannelsToDefaults(channels);
                            break;
                        
                        case DialogResult.No:
                            foreach (var channel in channels)
                            {
                                // Entries from GetSnmpChannels can be null and are skipped.
                                if (channel != null)
                                {
                                    channel.ClearPlusXBinding();
                                }
                            }
                            break;
                    }

                    lvwDevices.Items.Remove(lvwDevices.SelectedItems[0]);
                }
            }
        }

        /// <summary>
        /// Channels that do not implement IDefaultable, and null entries, give null from the as
        /// cast and are skipped.
        /// </summary>
        private static void ResetChannelsToDefaults(IEnumerable<ISupportsPlusX> channels)
        {
            foreach (var channel in channels)
            {
                var defaultChannel = channel as IDefaultable;
                if (defaultChannel != null)
                {
                    defaultChannel.ResetToDefaultValues();
                }
            }
        }

        /// <summary>
        /// Edits the selected row in place and only when the editor returns OK. The unit sees the
        /// change only when SaveSettings runs.
        /// </summary>
        private void EditSnmpDevice()
        {
            using (SnmpDeviceEditor editor = new SnmpDeviceEditor(MainForm.SnmpDeviceToMib))
            {
                var listItem = (SnmpDeviceListItem)lvwDevices.SelectedItems[0];
                editor.LoadSettings(listItem, m_unit.Alias, listItem.DeviceIndex);
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    editor.SaveSettings(listItem, m_unit.Alias);
                    listItem.UpdateDisplay();
                }
            }
        }

        /// <summary>
        /// The editor opens empty. On OK, a row is created with the lowest free slot index and then
        /// filled by the editor. The toolbar disables Add when no slot is free.
        /// </summary>
        private void AddSnmpDevice()
        {
            using (SnmpDeviceEditor editor = new SnmpDeviceEditor(MainForm.SnmpDeviceToMib))
            {
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    var listItem = new SnmpDeviceListItem(GetNextFreeIndex());
                    lvwDevices.Items.Add(listItem);
                    editor.SaveSettings(listItem, m_unit.Alias);
                    listItem.UpdateDisplay();
                }
            }
        }

        /// <summary>
        /// Sorts the used indices and counts up from 0 until it finds a gap. For used {0, 1, 3}, 0
        /// and 1 match, then 3 differs from 2, so the result is 2. When 0 through 49 are all used,
        /// it reaches 50 and returns -1.
        /// </summary>
        private int GetNextFreeIndex()
        {
            List<int> indices = new List<int>();
            foreach (SnmpDeviceListItem item in lvwDevices.Items)
            {
                indices.Add(item.DeviceIndex);
            }
            indices.Sort();
            int newIndex = 0;
            foreach (int index in indices)
            {
                if (index != newIndex)
                    break;

                newIndex++;
            }

            // 50 is the slot cap; -1 tells ToggleToolbar to disable Add.
            if (newIndex < 50)
            {
                return newIndex;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// This handler and the Click handler both just recompute the tool state from the current
        /// selection.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToggleToolbar();
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            ToggleToolbar();
        }

        private void ToggleToolbar()
        {
            utmSnmpDevices.Tools["Add"].SharedProps.Enabled = GetNextFreeIndex() >= 0;
            // Edit, Delete, Show and FillChannels all read SelectedItems[0], so they stay enabled
            // only while a row is selected.
            utmSnmpDevices.Tools["Edit"].SharedProps.Enabled = lvwDevices.SelectedItems.Count > 0;
            utmSnmpDevices.Tools["Delete"].SharedProps.Enabled = lvwDevices.SelectedItems.Count > 0;
            utmSnmpDevices.Tools["Show"].SharedProps.Enabled = lvwDevices.SelectedItems.Count > 0;
            utmSnmpDevices.Tools["FillChannels"].SharedProps.Enabled = lvwDevices.SelectedItems.Count > 0;
            // The testing tools are shown only when Program.Testing is set; FillChannels also
            // needs a selected row to be enabled.
            utmSnmpDevices.Tools["TestFill"].SharedProps.Visible = Program.Testing;
            utmSnmpDevices.Tools["FillChannels"].SharedProps.Visible = Program.Testing;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form with OK; the caller applies the edits
            // through SaveSettings.
            this.DialogResult = DialogResult.OK;
        }
    }
}
