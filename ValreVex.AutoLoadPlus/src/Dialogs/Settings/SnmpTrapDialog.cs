/*
 * Builds or edits one SnmpTrapListItem row, which maps an incoming trap to an alarm. The
 * constructor fills the combos from the unit's devices, e-mail lists and dial-out lists and picks
 * defaults; LoadSettings can then load an existing row. Choosing a device reloads the trap and
 * notification names from MIB files, and picking a name copies its number or OID into the editable
 * field. btnOK_Click validates the input, finds a free slot by scanning the list view's rows, and
 * writes every field into the row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nsoftware.IPWorksSNMP;
using ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Adds or edits one SNMP trap the unit turns into an alarm: the device that sends it, the trap (a v1
    /// generic or enterprise-specific trap, or a v2 notification OID; names come from the device's MIB and
    /// the MIB folder), and the alarm's message, severity, e-mail list and dial-out list.
    /// </summary>
    public class SnmpTrapDialog : Form
    {
        /// <summary>
        /// The two kinds of trap, each with slots of its own on the unit.
        /// </summary>
        public enum SnmpTrapType
        {
            v1Trap,
            v2Trap
        }

        /// <summary>
        /// The SNMPv2 generic traps by name, with their OIDs (snmpTraps, RFC 3418).
        /// </summary>
        internal static readonly Dictionary<string, string> s_v2GenericTrapOid = new Dictionary<string, string>
        {
            { "coldStart", "1.3.6.1.6.3.1.1.5.1" },
            { "warmStart", "1.3.6.1.6.3.1.1.5.2" },
            { "linkDown", "1.3.6.1.6.3.1.1.5.3" },
            { "linkUp", "1.3.6.1.6.3.1.1.5.4" },
            { "authenticationFailure", "1.3.6.1.6.3.1.1.5.5" },
            { "egpNeighborLoss", "1.3.6.1.6.3.1.1.5.6" }
        };

        /// <summary>
        /// 6 is SNMPv1's enterpriseSpecific generic-trap value. It is both the index of the added
        /// "EnterpriseSpecific" entry in cboGenericTrap and the stored GenericTrap byte, because
        /// the combo index is written straight into the row.
        /// </summary>
        private const int EnterpriseSpecific = 6;
        /// <summary>
        /// Stored when "(none)" is chosen. LoadSettings maps it back to "(none)" as long as the
        /// unit has at most 255 lists.
        /// </summary>
        private const byte NoList = 255;

        /// <summary>
        /// Gives the MIB file name, relative to the user's MIB folder, for a unit alias and device
        /// slot; it is read again each time the device changes.
        /// </summary>
        private readonly SnmpDeviceToMib m_deviceToMib;
        private readonly ArcPlusUnit m_unit;
        /// <summary>
        /// Its rows are scanned for free slot indexes, and a new row is added to it on OK. Every
        /// row must be a SnmpTrapListItem, because that scan casts each row.
        /// </summary>
        private readonly ListView m_listView;
        /// <summary>
        /// Null while adding; LoadSettings sets it, so OK rewrites that row instead of adding one.
        /// </summary>
        private SnmpTrapListItem m_item;

        private Label lblDevice;
        private ComboBox cboDevice;
        private RadioButton rdoV1;
        private RadioButton rdoV2;
        private GroupBox grpV1;
        private Label lblGenericTrap;
        private ComboBox cboGenericTrap;
        private Label lblSpecificTrap;
        private ComboBox cboSpecificTrap;
        private NumericUpDown nudSpecificTrap;
        private GroupBox grpV2;
        private Label lblNotification;
        private ComboBox cboNotification;
        private Label lblOid;
        private TextBox txtOid;
        private Label lblMessage;
        private TextBox txtMessage;
        private Label lblSeverity;
        private ComboBox cboSeverity;
        private Label lblEmailList;
        private ComboBox cboEmailList;
        private Label lblDialOutList;
        private ComboBox cboDialOutList;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog for adding a trap to listView; the flags say which kinds of trap have a free
        /// slot.
        /// </summary>
        public SnmpTrapDialog(SnmpDeviceToMib deviceToMib, ArcPlusUnit unit, bool v1SlotAvailable, bool v2SlotAvailable, ListView listView)
        {
            InitializeComponent();
            m_deviceToMib = deviceToMib;
            m_unit = unit;
            m_listView = listView;

            // A kind with no free slot cannot be chosen, and v2 is checked when v1 has no free
            // slot. Changing Checked fires TrapTypeChanged, which enables the matching group box.
            rdoV1.Enabled = v1SlotAvailable;
            rdoV2.Enabled = v2SlotAvailable;
            rdoV1.Checked = v1SlotAvailable;
            rdoV2.Checked = !v1SlotAvailable;
            cboGenericTrap.Items.AddRange(Enum.GetNames(typeof(GenericTrap)));
            cboGenericTrap.Items.Add("EnterpriseSpecific");
            cboGenericTrap.SelectedIndex = EnterpriseSpecific;
            foreach (ArcPlusAlarmSeverity severity in Enum.GetValues(typeof(ArcPlusAlarmSeverity)))
            {
                cboSeverity.Items.Add(severity);
            }

            cboSeverity.SelectedItem = ArcPlusAlarmSeverity.High;
            // Each list combo shows "(none)" first, so combo index i stands for the unit's list i
            // - 1.
            FillLists(cboEmailList, unit.EmailSettings.EmailLists.Select(list => list.ListName));
            FillLists(cboDialOutList, unit.EsiSettings.DialoutLists.Select(list => list.ListName));
            foreach (SnmpAsManagerDeviceSettings device in unit.SnmpAsManager.Devices)
            {
                // Devices whose name is empty or contains control characters are not offered.
                if (!string.IsNullOrEmpty(device.Name) && !SnmpAsManagerSettings.ContainsControlCharacters(device.Name))
                {
                    cboDevice.Items.Add(device);
                }
            }

            if (cboDevice.Items.Count > 0)
            {
                // Selecting the first device fires cboDevice_SelectedIndexChanged, which loads
                // that device's MIB names.
                cboDevice.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows a trap of the list for editing; OK changes that row.
        /// </summary>
        public void LoadSettings(SnmpTrapListItem item)
        {
            m_item = item;
            // The |= keeps the row's own kind selectable even when the constructor disabled it for
            // lack of a free slot, because the row already holds a slot of that kind.
            rdoV1.Enabled |= item.TrapType == SnmpTrapType.v1Trap;
            rdoV2.Enabled |= item.TrapType == SnmpTrapType.v2Trap;
            rdoV1.Checked = item.TrapType == SnmpTrapType.v1Trap;
            rdoV2.Checked = item.TrapType == SnmpTrapType.v2Trap;
            // The device is set before the specific trap is looked up, because selecting it
            // rebuilds cboSpecificTrap from the MIBs.
            cboDevice.SelectedItem = m_unit.SnmpAsManager.Devices[item.SnmpDeviceIndex];
            // Generic-trap values above 6 are shown as EnterpriseSpecific; for example, a stored 9
            // selects index 6.
            cboGenericTrap.SelectedIndex = Math.Min((int)item.GenericTrap, EnterpriseSpecific);
            nudSpecificTrap.Value = item.SpecificTrap;
            // When no listed trap has this number, FirstOrDefault returns null and the number
            // stays only in nudSpecificTrap.
            cboSpecificTrap.SelectedItem = cboSpecificTrap.Items.Cast<MibTrapTypeComboItem>().FirstOrDefault(trap => trap.Trap.SpecificTrap == item.SpecificTrap);
            txtOid.Text = item.TrapOid == null ? string.Empty : SnmpAsManagerInput.ConvertOidToString(item.TrapOid);
            txtMessage.Text = item.AlarmMessage;
            cboSeverity.SelectedItem = item.Severity;
            // A stored index inside the unit's lists selects entry index + 1; any other value,
            // NoList included, selects "(none)". With four lists, 2 selects entry 3 and 255
            // selects entry 0.
            cboEmailList.SelectedIndex = item.EmailList < m_unit.EmailSettings.EmailLists.Count ? item.EmailList + 1 : 0;
            cboDialOutList.SelectedIndex = item.DialOutList < m_unit.EsiSettings.DialoutLists.Count ? item.DialOutList + 1 : 0;
        }

        /// <summary>
        /// The BER bytes of a dotted OID such as 1.3.6.1.4.1.32473.0.1, or null when the text is not one.
        /// </summary>
        internal static byte[] EncodeOid(string text)
        {
            // Surrounding spaces and all leading dots are dropped. An empty part, a sign or a
            // value beyond ulong fails TryParse, so "1..3" or "" yields null.
            string[] parts = text.Trim().TrimStart('.').Split('.');
            ulong[] arcs = new ulong[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!ulong.TryParse(parts[i], out arcs[i]))
                {
                    return null;
                }
            }

            // BER needs at least two arcs, a first arc of 0, 1 or 2, and a second arc of at most
            // 39 when the first arc is 0 or 1.
            if (arcs.Length < 2 || arcs[0] > 2 || (arcs[0] < 2 && arcs[1] > 39))
            {
                return null;
            }

            List<byte> bytes = new List<byte>();
            // The first two arcs share one value, first * 40 + second. For 1.3.6.1.6.3.1.1.5.1
            // that value is 43, so the bytes are 2B 06 01 06 03 01 01 05 01.
            foreach (ulong arc in new[] { arcs[0] * 40 + arcs[1] }.Concat(arcs.Skip(2)))
            {
                // Base 128, most significant group first, the top bit set on every byte but the last.
                int start = bytes.Count;
                ulong rest = arc;
                do
                {
                    // Each group is inserted at the arc's start, so each higher group lands in
                    // front of the ones before it. Only the first group inserted, the lowest,
                    // lacks the 0x80 bit. For 200, 0x48 is inserted first and then 0x81 in front
                    // of it, giving 81 48.
                    bytes.Insert(start, (byte)((rest & 0x7F) | (bytes.Count > start ? 0x80UL : 0UL)));
                    rest >>= 7;
                }
                while (rest > 0);
            }

            return bytes.ToArray();
        }

        private static void FillLists(ComboBox comboBox, IEnumerable<string> names)
        {
            comboBox.Items.Add("(none)");
            int number = 1;
            foreach (string name in names)
            {
                // An unnamed list is shown as "List n", counting from 1 in list order, so an
                // unnamed third list reads "List 3".
                comboBox.Items.Add(string.IsNullOrEmpty(name) ? "List " + number : name);
                number++;
            }

            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the traps and notifications of the device's MIB and of the MIB folder, loaded as the trap
        /// list names them (SnmpTrapListItem).
        /// </summary>
        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos are rebuilt for each device, so names from the previous device's MIB do
            // not remain. The six SNMPv2 generic traps are listed first.
            cboSpecificTrap.Items.Clear();
            cboNotification.Items.Clear();
            foreach (KeyValuePair<string, string> trap in s_v2GenericTrapOid)
            {
                cboNotification.Items.Add(new MibNotificationTypeComboItem(new MibbrowserMibNodeEventArgs(trap.Key, trap.Value)));
            }

            Mibbrowser browser = new Mibbrowser();
            browser.OnTrapNode += (s, trap) => cboSpecificTrap.Items.Add(new MibTrapTypeComboItem(trap));
            // Nodes without an OID are skipped, and so are nodes whose OID is one of the generic
            // traps already listed, so none of those appears twice.
            browser.OnMibNode += (s, node) =>
            {
                if (node.NodeOid != null && !s_v2GenericTrapOid.ContainsValue(node.NodeOid))
                {
                    cboNotification.Items.Add(new MibNotificationTypeComboItem(node));
                }
            };

            string folder = Paths.UserFolders[AutoLoadUserFolder.Mibs];
            try
            {
                // The device's own MIB is loaded first, then every file in the folder. A file that
                // fails to load is skipped, but a failure on the device's MIB or on reading the
                // folder skips the whole folder.
                browser.LoadMib(Path.Combine(folder, m_deviceToMib.Get(m_unit.Alias, ((SnmpAsManagerDeviceSettings)cboDevice.SelectedItem).Index)));
                foreach (string path in Directory.GetFiles(folder))
                {
                    try
                    {
                        browser.LoadMib(path);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            // Listing runs the handlers wired above, which fill the two combos from every MIB that
            // loaded.
            browser.ListTraps();
            browser.ListNotifications();
        }

        private void TrapTypeChanged(object sender, EventArgs e)
        {
            grpV1.Enabled = rdoV1.Checked;
            grpV2.Enabled = rdoV2.Checked;
        }

        private void cboGenericTrap_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The specific-trap number applies only to enterprise-specific traps; for any other
            // generic trap, btnOK_Click stores 0.
            cboSpecificTrap.Enabled = nudSpecificTrap.Enabled = cboGenericTrap.SelectedIndex == EnterpriseSpecific;
        }

        private void cboSpecificTrap_SelectedIndexChanged(object sender, EventArgs e)
        {
            MibTrapTypeComboItem item = cboSpecificTrap.SelectedItem as MibTrapTypeComboItem;
            if (item != null)
            {
                // The number can also be typed by hand for a trap that has no MIB name.
                nudSpecificTrap.Value = item.Trap.SpecificTrap;
            }
        }

        private void cboNotification_SelectedIndexChanged(object sender, EventArgs e)
        {
            MibNotificationTypeComboItem item = cboNotification.SelectedItem as MibNotificationTypeComboItem;
            if (item != null)
            {
                // txtOid stays editable, and its text, not the selected item, is what btnOK_Click
                // encodes.
                txtOid.Text = item.Trap.NodeOid;
            }
        }

        /// <summary>
        /// Writes the trap into its row (a new row, in the lowest free slot of its kind, when adding or when
        /// the kind changed).
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SnmpAsManagerDeviceSettings device = cboDevice.SelectedItem as SnmpAsManagerDeviceSettings;
            SnmpTrapType type = rdoV1.Checked ? SnmpTrapType.v1Trap : SnmpTrapType.v2Trap;
            // Only v2 traps carry an OID; a v1 trap stores null and a length of 0.
            byte[] oid = type == SnmpTrapType.v2Trap ? EncodeOid(txtOid.Text) : null;
            if (device == null)
            {
                MessageBox.Show(this, "Choose the SNMP device that sends the trap.", Text);
                // Returning without setting DialogResult keeps the dialog open, because btnOK has
                // no DialogResult of its own.
                return;
            }

            if (type == SnmpTrapType.v2Trap && oid == null)
            {
                MessageBox.Show(this, "Enter the trap's OID as numbers separated by dots, for example 1.3.6.1.6.3.1.1.5.1.", Text);
                return;
            }

            SnmpTrapListItem item = m_item;
            if (item == null || item.TrapType != type)
            {
                // The new slot is the lowest index that no row of the same kind uses; with v1 rows
                // at 0, 1 and 3, it is 2. An edited row that changes kind still has its old kind
                // during this scan, so it does not block its own new slot.
                int index = 0;
                while (m_listView.Items.Cast<SnmpTrapListItem>().Any(other => other.TrapType == type && other.Index == index))
                {
                    index++;
                }

                if (item == null)
                {
                    item = new SnmpTrapListItem(m_unit, index);
                    m_listView.Items.Add(item);
                }

                item.Index = index;
            }

            item.TrapType = type;
            item.SnmpDeviceIndex = (byte)device.Index;
            item.GenericTrap = (byte)cboGenericTrap.SelectedIndex;
            // The combo index is stored as the generic-trap number. v2 rows are also given
            // whatever values the v1 controls show.
            item.SpecificTrap = cboGenericTrap.SelectedIndex == EnterpriseSpecific ? (int)nudSpecificTrap.Value : 0;
            item.TrapOid = oid;
            item.TrapOidLength = oid == null ? 0 : oid.Length;
            item.AlarmMessage = txtMessage.Text;
            item.Severity = (ArcPlusAlarmSeverity)cboSeverity.SelectedItem;
            // Entry 0, "(none)", is stored as NoList; entry i is stored as the unit's list i - 1.
            item.EmailList = cboEmailList.SelectedIndex == 0 ? NoList : (byte)(cboEmailList.SelectedIndex - 1);
            item.DialOutList = cboDialOutList.SelectedIndex == 0 ? NoList : (byte)(cboDialOutList.SelectedIndex - 1);
            item.UpdateDisplay();
            // Closes the dialog with OK only after the row has been written.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The event handlers are wired here, before the constructor sets any selection, so the
        /// constructor's selections already run them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDevice = new Label();
            this.cboDevice = new ComboBox();
            this.rdoV1 = new RadioButton();
            this.rdoV2 = new RadioButton();
            this.grpV1 = new GroupBox();
            this.lblGenericTrap = new Label();
            this.cboGenericTrap = new ComboBox();
            this.lblSpecificTrap = new Label();
            this.cboSpecificTrap = new ComboBox();
            this.nudSpecificTrap = new NumericUpDown();
            this.grpV2 = new GroupBox();
            this.lblNotification = new Label();
            this.cboNotification = new ComboBox();
            this.lblOid = new Label();
            this.txtOid = new TextBox();
            this.lblMessage = new Label();
            this.txtMessage = new TextBox();
            this.lblSeverity = new Label();
            this.cboSeverity = new ComboBox();
            this.lblEmailList = new Label();
            this.cboEmailList = new ComboBox();
            this.lblDialOutList = new Label();
            this.cboDialOutList = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecificTrap)).BeginInit();
            this.grpV1.SuspendLayout();
            this.grpV2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new Point(12, 15);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Text = "SNMP device:";
            // 
            // cboDevice
            // 
            this.cboDevice.DisplayMember = "Name";
            this.cboDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDevice.Location = new Point(110, 12);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new Size(250, 21);
            this.cboDevice.SelectedIndexChanged += new EventHandler(this.cboDevice_SelectedIndexChanged);
            // 
            // rdoV1
            // 
            this.rdoV1.AutoSize = true;
            this.rdoV1.Location = new Point(12, 42);
            this.rdoV1.Name = "rdoV1";
            this.rdoV1.Text = "SNMP v1 trap";
            this.rdoV1.CheckedChanged += new EventHandler(this.TrapTypeChanged);
            // 
            // rdoV2
            // 
            this.rdoV2.AutoSize = true;
            this.rdoV2.Location = new Point(190, 42);
            this.rdoV2.Name = "rdoV2";
            this.rdoV2.Text = "SNMP v2 trap";
            this.rdoV2.CheckedChanged += new EventHandler(this.TrapTypeChanged);
            // 
            // grpV1
            // 
            this.grpV1.Controls.AddRange(new Control[] { this.lblGenericTrap, this.cboGenericTrap, this.lblSpecificTrap, this.cboSpecificTrap, this.nudSpecificTrap });
            this.grpV1.Location = new Point(12, 66);
            this.grpV1.Name = "grpV1";
            this.grpV1.Size = new Size(440, 78);
            this.grpV1.Text = "v1 trap";
            // 
            // lblGenericTrap
            // 
            this.lblGenericTrap.AutoSize = true;
            this.lblGenericTrap.Location = new Point(8, 22);
            this.lblGenericTrap.Name = "lblGenericTrap";
            this.lblGenericTrap.Text = "Generic trap:";
            // 
            // cboGenericTrap
            // 
            this.cboGenericTrap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGenericTrap.Location = new Point(98, 19);
            this.cboGenericTrap.Name = "cboGenericTrap";
            this.cboGenericTrap.Size = new Size(180, 21);
            this.cboGenericTrap.SelectedIndexChanged += new EventHandler(this.cboGenericTrap_SelectedIndexChanged);
            // 
            // lblSpecificTrap
            // 
            this.lblSpecificTrap.AutoSize = true;
            this.lblSpecificTrap.Location = new Point(8, 49);
            this.lblSpecificTrap.Name = "lblSpecificTrap";
            this.lblSpecificTrap.Text = "Specific trap:";
            // 
            // cboSpecificTrap
            // 
            this.cboSpecificTrap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSpecificTrap.Location = new Point(98, 46);
            this.cboSpecificTrap.Name = "cboSpecificTrap";
            this.cboSpecificTrap.Size = new Size(240, 21);
            this.cboSpecificTrap.SelectedIndexChanged += new EventHandler(this.cboSpecificTrap_SelectedIndexChanged);
            // 
            // nudSpecificTrap
            // 
            this.nudSpecificTrap.Location = new Point(346, 46);
            this.nudSpecificTrap.Maximum = int.MaxValue;
            this.nudSpecificTrap.Name = "nudSpecificTrap";
            this.nudSpecificTrap.Size = new Size(84, 20);
            // 
            // grpV2
            // 
            this.grpV2.Controls.AddRange(new Control[] { this.lblNotification, this.cboNotification, this.lblOid, this.txtOid });
            this.grpV2.Location = new Point(12, 150);
            this.grpV2.Name = "grpV2";
            this.grpV2.Size = new Size(440, 78);
            this.grpV2.Text = "v2 trap";
            // 
            // lblNotification
            // 
            this.lblNotification.AutoSize = true;
            this.lblNotification.Location = new Point(8, 22);
            this.lblNotification.Name = "lblNotification";
            this.lblNotification.Text = "Notification:";
            // 
            // cboNotification
            // 
            this.cboNotification.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNotification.Location = new Point(98, 19);
            this.cboNotification.Name = "cboNotification";
            this.cboNotification.Size = new Size(240, 21);
            this.cboNotification.SelectedIndexChanged += new EventHandler(this.cboNotification_SelectedIndexChanged);
            // 
            // lblOid
            // 
            this.lblOid.AutoSize = true;
            this.lblOid.Location = new Point(8, 49);
            this.lblOid.Name = "lblOid";
            this.lblOid.Text = "OID:";
            // 
            // txtOid
            // 
            this.txtOid.Location = new Point(98, 46);
            this.txtOid.Name = "txtOid";
            this.txtOid.Size = new Size(332, 20);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(12, 240);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Alarm message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new Point(110, 237);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(342, 20);
            // 
            // lblSeverity
            // 
            this.lblSeverity.AutoSize = true;
            this.lblSeverity.Location = new Point(12, 267);
            this.lblSeverity.Name = "lblSeverity";
            this.lblSeverity.Text = "Severity:";
            // 
            // cboSeverity
            // 
            this.cboSeverity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSeverity.Location = new Point(110, 264);
            this.cboSeverity.Name = "cboSeverity";
            this.cboSeverity.Size = new Size(120, 21);
            // 
            // lblEmailList
            // 
            this.lblEmailList.AutoSize = true;
            this.lblEmailList.Location = new Point(12, 294);
            this.lblEmailList.Name = "lblEmailList";
            this.lblEmailList.Text = "E-mail list:";
            // 
            // cboEmailList
            // 
            this.cboEmailList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEmailList.Location = new Point(110, 291);
            this.cboEmailList.Name = "cboEmailList";
            this.cboEmailList.Size = new Size(200, 21);
            // 
            // lblDialOutList
            // 
            this.lblDialOutList.AutoSize = true;
            this.lblDialOutList.Location = new Point(12, 321);
            this.lblDialOutList.Name = "lblDialOutList";
            this.lblDialOutList.Text = "Dial-out list:";
            // 
            // cboDialOutList
            // 
            this.cboDialOutList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDialOutList.Location = new Point(110, 318);
            this.cboDialOutList.Name = "cboDialOutList";
            this.cboDialOutList.Size = new Size(200, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(296, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(377, 355);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SnmpTrapDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(464, 390);
            this.Controls.AddRange(new Control[] { this.lblDevice, this.cboDevice, this.rdoV1, this.rdoV2, this.grpV1, this.grpV2, this.lblMessage, this.txtMessage, this.lblSeverity, this.cboSeverity, this.lblEmailList, this.cboEmailList, this.lblDialOutList, this.cboDialOutList, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnmpTrapDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SNMP Trap";
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecificTrap)).EndInit();
            this.grpV1.ResumeLayout(false);
            this.grpV1.PerformLayout();
            this.grpV2.ResumeLayout(false);
            this.grpV2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
