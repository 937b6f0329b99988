/*
 * Builds a tree of the OIDs that the unit's SNMP settings direct at one device, for viewing only.
 * Meter and status channels count only when their virtual mode is SNMP proxy, and each is looked
 * up by channel number in the matching OID list. The four command lists are walked in full
 * instead. AddOid is the single filter for every branch: it shows an OID only when its agent
 * equals the device's index and the OID is not empty.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Dialogs.GridPopups;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpAsManager
{
    /// <summary>
    /// Shows, as a tree, the OIDs the unit's channels use on one SNMP device: the meter and status channels
    /// that read it, and the command OIDs that set it.
    /// </summary>
    public class ShowOidForDevice : Form
    {
        private TreeView tvwOids;
        private Button btnClose;

        public ShowOidForDevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the tree with the device's OIDs, one branch per kind of channel.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, SnmpDeviceListItem item)
        {
            Text = "OIDs of " + item.Name;
            SnmpAsManagerSettings snmp = unit.SnmpAsManager;
            TreeNode meters = tvwOids.Nodes.Add("Meter channels");
            foreach (ArcPlusMeterChannel channel in unit.MeterChannels)
            {
                if (channel.VirtualChannelMode == VirtualChannelMode.SNMPProxy)
                {
                    // Channel numbers are zero-based and shown one-based, so channel 0 with the
                    // label "Feed" becomes "Meter 1 Feed".
                    AddOid(meters, snmp.MeterOids[channel.ChannelNumber], item.DeviceIndex, "Meter " + (channel.ChannelNumber + 1) + " " + channel.Label);
                }
            }

            TreeNode statuses = tvwOids.Nodes.Add("Status channels");
            foreach (ArcPlusStatusChannel channel in unit.StatusChannels)
            {
                if (channel.VirtualChannelMode == VirtualChannelMode.SNMPProxy)
                {
                    AddOid(statuses, snmp.StatusOids[channel.ChannelNumber], item.DeviceIndex, "Status " + (channel.ChannelNumber + 1) + " " + channel.LabelOn);
                }
            }

            TreeNode commands = tvwOids.Nodes.Add("Command channels");
            // Command entries are labelled by their position in each list, not by channel
            // settings; the third raise-on entry shows as "Command 3 raise on".
            AddCommandOids(commands, snmp.RaiseOnOids, item.DeviceIndex, "raise on");
            AddCommandOids(commands, snmp.RaiseOffOids, item.DeviceIndex, "raise off");
            AddCommandOids(commands, snmp.LowerOnOids, item.DeviceIndex, "lower on");
            AddCommandOids(commands, snmp.LowerOffOids, item.DeviceIndex, "lower off");
            tvwOids.ExpandAll();
        }

        private static void AddCommandOids(TreeNode parent, IList<SnmpAsManagerOutput> oids, int deviceIndex, string what)
        {
            for (int i = 0; i < oids.Count; i++)
            {
                AddOid(parent, oids[i], deviceIndex, "Command " + (i + 1) + " " + what);
            }
        }

        private static void AddOid(TreeNode parent, SnmpAsManagerOid oid, int deviceIndex, string channel)
        {
            // An OID bound to another device, or of length zero, is skipped, so a branch can stay
            // empty.
            if (oid.DeviceAgent == deviceIndex && oid.OidLength > 0)
            {
                string text = oid.GetFullOidString();
                // Trim drops the trailing space left by an empty label, so "Meter 2 " becomes
                // "Meter 2". The node also gets the bare OID string.
                parent.Nodes.Add(new OidTreeNode(channel.Trim() + ": " + text, text));
            }
        }

        private void InitializeComponent()
        {
            this.tvwOids = new TreeView();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // tvwOids
            // 
            this.tvwOids.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvwOids.Location = new Point(12, 12);
            this.tvwOids.Name = "tvwOids";
            this.tvwOids.Size = new Size(400, 300);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(337, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // ShowOidForDevice
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(424, 357);
            this.Controls.AddRange(new Control[] { this.tvwOids, this.btnClose });
            this.MinimizeBox = false;
            this.Name = "ShowOidForDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Show OIDs";
            this.ResumeLayout(false);
        }
    }
}
