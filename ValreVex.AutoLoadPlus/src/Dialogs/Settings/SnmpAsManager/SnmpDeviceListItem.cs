using System.Net;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpAsManager
{
    /// <summary>
    /// One row of the SNMP device list: the device of one of the unit's device slots. Its columns are
    /// Name, IP Address, Port, SNMP Version, Read and Write.
    /// </summary>
    public class SnmpDeviceListItem : ListViewItem
    {
        /// <summary>
        /// A new device for the unit's slot deviceIndex.
        /// </summary>
        public SnmpDeviceListItem(int deviceIndex)
            : base(new string[6])
        {
            DeviceIndex = deviceIndex;
            SnmpVersion = 2;
        }

        /// <summary>
        /// The device of a unit's slot.
        /// </summary>
        public SnmpDeviceListItem(SnmpAsManagerDeviceSettings device)
            : this(device.Index)
        {
            Name = device.Name;
            IPAddress = device.IPAddress;
            Port = device.Port;
            SnmpVersion = device.SnmpVersion;
            ReadString = device.ReadString;
            WriteString = device.WriteString;
            UpdateDisplay();
        }

        /// <summary>
        /// The unit's device slot the row belongs to.
        /// </summary>
        public int DeviceIndex { get; }

        public new string Name { get; set; }

        public IPAddress IPAddress { get; set; }

        public int Port { get; set; }

        /// <summary>
        /// 1 or 2.
        /// </summary>
        public int SnmpVersion { get; set; }

        public string ReadString { get; set; }

        public string WriteString { get; set; }

        /// <summary>
        /// Shows the values in the row's columns.
        /// </summary>
        public void UpdateDisplay()
        {
            Text = Name;
            SubItems[1].Text = IPAddress.ToString();
            SubItems[2].Text = Port.ToString();
            SubItems[3].Text = "v" + SnmpVersion;
            SubItems[4].Text = ReadString;
            SubItems[5].Text = WriteString;
        }
    }
}
