/*
 * Lets the user pick a Plus-X device type, a description and an optional one-based starting
 * channel for each of the unit's device slots. Pending edits are kept in the list view's rows, not
 * in the unit. LoadSettings fills one row per slot and fills the combo box from
 * PlusXManager.Devices. Selecting a row copies it into the editing controls, and the control
 * handlers write changes back to that row. btnOK_Click asks for confirmation where a device's
 * channels would copy channels that others already read. SaveSettings copies the rows into the
 * unit's slots by row index and runs AutoSetUnit for each row that has a starting channel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.PlusXDevices;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Assigns Plus-X devices to the unit's device slots and sets up a device's default channels on the
    /// unit's channels from a starting channel.
    /// </summary>
    public class PlusXDevices : Form, IEditorDialog<ArcPlusUnit>, IRequiresChannelEditorRefresh
    {
        private ListView lvwDevices;
        private ColumnHeader colId;
        private ColumnHeader colDevice;
        private ColumnHeader colDescription;
        private ColumnHeader colStartChannel;
        private Label lblDevice;
        private ComboBox cboDevice;
        private Label lblDescription;
        private TextBox txtDescription;
        private CheckBox chkAutoSet;
        private NumericUpDown nudStartChannel;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Unit given to LoadSettings; SetStartChannelRange reads its channel count and btnOK_Click
        /// checks it for duplicate channels.
        /// </summary>
        private ArcPlusUnit m_unit;
        /// <summary>
        /// True while lvwDevices_SelectedIndexChanged fills the controls, so the handlers those
        /// assignments fire do not write the row's values back or clear its starting channel.
        /// </summary>
        private bool m_loading;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public PlusXDevices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Lists the unit's device slots: each item's Tag is the slot's device type, its last column the
        /// one-based channel to set the device up from (empty: none).
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            m_unit = unit;
            // Index 0 is the "(none)" entry, which cboDevice_SelectedIndexChanged maps to device
            // type 0; the known devices follow from index 1.
            cboDevice.Items.Add("(none)");
            foreach (PlusXDevice device in PlusXManager.Devices)
            {
                cboDevice.Items.Add(device);
            }

            foreach (PlusXDeviceSettings slot in unit.PlusXDevices)
            {
                ListViewItem item = new ListViewItem(new[] { slot.DeviceId.ToString(), DeviceName(slot.DeviceType), slot.Description, string.Empty });
                item.Tag = slot.DeviceType;
                lvwDevices.Items.Add(item);
            }

            lvwDevices.Items[0].Selected = true;
            // Calling the handler directly fills the editing controls for the first slot.
            lvwDevices_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the changed slots, then sets up the devices given a starting channel.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (ListViewItem item in lvwDevices.Items)
            {
                // Rows were added in slot order, so a row's index is its slot's index in
                // unit.PlusXDevices.
                PlusXDeviceSettings slot = unit.PlusXDevices[item.Index];
                if (slot.DeviceType != (int)item.Tag)
                {
                    slot.DeviceType = (int)item.Tag;
                }

                if (slot.Description != item.SubItems[2].Text)
                {
                    slot.Description = item.SubItems[2].Text;
                }

                PlusXDevice device = PlusXManager.Devices.FindDevice((int)item.Tag);
                if (device != null && item.SubItems[3].Text.Length > 0)
                {
                    // The row holds the one-based channel and AutoSetUnit gets it zero-based, so
                    // "5" becomes 4.
                    device.AutoSetUnit(unit, item.Index, int.Parse(item.SubItems[3].Text) - 1);
                }
            }

            return EditorSaveResult.Default;
        }

        private static string DeviceName(int deviceType)
        {
            if (deviceType == 0)
            {
                return string.Empty;
            }

            // A type that PlusXManager does not know is still named in the row, for example
            // "Unknown device 7".
            return PlusXManager.Devices.FindName(deviceType) ?? "Unknown device " + deviceType;
        }

        private ListViewItem SelectedItem
        {
            // MultiSelect is off, so at most one row is selected.
            get { return lvwDevices.SelectedItems.Count == 0 ? null : lvwDevices.SelectedItems[0]; }
        }

        private void lvwDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            cboDevice.Enabled = txtDescription.Enabled = chkAutoSet.Enabled = item != null;
            if (item == null)
            {
                return;
            }

            // An unknown device type selects nothing, so the slot keeps it unless another is chosen.
            m_loading = true;
            PlusXDevice device = PlusXManager.Devices.FindDevice((int)item.Tag);
            // Type 0 selects the "(none)" entry at index 0, and a known device selects its own
            // entry.
            cboDevice.SelectedIndex = device != null ? cboDevice.Items.IndexOf(device) : (int)item.Tag == 0 ? 0 : -1;
            txtDescription.Text = item.SubItems[2].Text;
            chkAutoSet.Checked = item.SubItems[3].Text.Length > 0;
            // Maximum is set before Value is assigned, because NumericUpDown rejects a Value above
            // its Maximum.
            SetStartChannelRange(device);
            if (chkAutoSet.Checked)
            {
                nudStartChannel.Value = int.Parse(item.SubItems[3].Text);
            }

            nudStartChannel.Enabled = chkAutoSet.Checked;
            m_loading = false;
        }

        /// <summary>
        /// The device's default channels must fit on the unit from the starting channel.
        /// </summary>
        private void SetStartChannelRange(PlusXDevice device)
        {
            // A unit with 32 channels and a device with 8 default channels gives a maximum of 32 -
            // 8 + 1 = 25, so the defaults fill channels 25 to 32. Math.Max keeps the maximum at 1
            // when the device has more defaults than the unit has channels.
            int defaults = device == null ? 0 : device.GetDefaultChannelCount();
            nudStartChannel.Maximum = Math.Max(1, m_unit.ChannelCount - defaults + 1);
        }

        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            // Skips the change while loading, and also when an unknown type left the box with no
            // selection.
            if (m_loading || item == null || cboDevice.SelectedIndex < 0)
            {
                return;
            }

            PlusXDevice device = cboDevice.SelectedItem as PlusXDevice;
            // Choosing "(none)" stores type 0, which DeviceName turns into an empty device column.
            item.Tag = device == null ? 0 : device.ID;
            item.SubItems[1].Text = DeviceName((int)item.Tag);
            // Only an empty description is replaced with the device's name, so a typed description
            // survives a change of device.
            if (device != null && txtDescription.Text.Length == 0)
            {
                txtDescription.Text = device.Name;
            }

            SetStartChannelRange(device);
            // Unchecks the box when "(none)" is chosen, since there are no default channels to set
            // up; a chosen device keeps the current state.
            chkAutoSet.Checked &= device != null;
            // Writes the start column for the new device; lowering Maximum above may already have
            // clamped the value.
            UpdateStartChannel();
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            if (!m_loading && SelectedItem != null)
            {
                SelectedItem.SubItems[2].Text = txtDescription.Text;
            }
        }

        /// <summary>
        /// Also handles nudStartChannel.ValueChanged, so a new value is written to the row at once.
        /// </summary>
        private void chkAutoSet_CheckedChanged(object sender, EventArgs e)
        {
            nudStartChannel.Enabled = chkAutoSet.Checked;
            UpdateStartChannel();
        }

        private void UpdateStartChannel()
        {
            if (!m_loading && SelectedItem != null)
            {
                // The column stays empty unless the box is checked and a real device is chosen.
                // With the control's default of zero decimal places, the text is an integer such
                // as "12", which int.Parse reads back.
                SelectedItem.SubItems[3].Text = chkAutoSet.Checked && cboDevice.SelectedItem is PlusXDevice ? nudStartChannel.Value.ToString() : string.Empty;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwDevices.Items)
            {
                PlusXDevice device = PlusXManager.Devices.FindDevice((int)item.Tag);
                // A "No" answer returns with DialogResult unset, so the dialog stays open. The
                // dialog closes with OK only when every row either passes the check or is
                // confirmed.
                if (device != null && item.SubItems[3].Text.Length > 0
                    && device.DuplicateChannelsExist(m_unit, item.Index, int.Parse(item.SubItems[3].Text) - 1)
                    && MessageBox.Show(this, string.Format("Other channels already read channels of device {0}. The channels set up for it will copy those channels. Continue?", item.Index), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lvwDevices = new ListView();
            this.colId = new ColumnHeader();
            this.colDevice = new ColumnHeader();
            this.colDescription = new ColumnHeader();
            this.colStartChannel = new ColumnHeader();
            this.lblDevice = new Label();
            this.cboDevice = new ComboBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.chkAutoSet = new CheckBox();
            this.nudStartChannel = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // lvwDevices
            // 
            this.lvwDevices.Columns.AddRange(new ColumnHeader[] { this.colId, this.colDevice, this.colDescription, this.colStartChannel });
            this.lvwDevices.FullRowSelect = true;
            this.lvwDevices.HideSelection = false;
            this.lvwDevices.Location = new Point(12, 12);
            this.lvwDevices.MultiSelect = false;
            this.lvwDevices.Name = "lvwDevices";
            this.lvwDevices.Size = new Size(460, 250);
            this.lvwDevices.View = View.Details;
            this.lvwDevices.SelectedIndexChanged += new EventHandler(this.lvwDevices_SelectedIndexChanged);
            // 
            // colId
            // 
            this.colId.Text = "ID";
            this.colId.Width = 40;
            // 
            // colDevice
            // 
            this.colDevice.Text = "Device";
            this.colDevice.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 130;
            // 
            // colStartChannel
            // 
            this.colStartChannel.Text = "From channel";
            this.colStartChannel.Width = 110;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new Point(12, 275);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Text = "Device:";
            // 
            // cboDevice
            // 
            this.cboDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDevice.Location = new Point(100, 272);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new Size(200, 21);
            this.cboDevice.SelectedIndexChanged += new EventHandler(this.cboDevice_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(12, 302);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(100, 299);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(200, 20);
            this.txtDescription.TextChanged += new EventHandler(this.txtDescription_TextChanged);
            // 
            // chkAutoSet
            // 
            this.chkAutoSet.AutoSize = true;
            this.chkAutoSet.Location = new Point(12, 328);
            this.chkAutoSet.Name = "chkAutoSet";
            this.chkAutoSet.Text = "Set up the device's default channels from channel";
            this.chkAutoSet.CheckedChanged += new EventHandler(this.chkAutoSet_CheckedChanged);
            // 
            // nudStartChannel
            // 
            this.nudStartChannel.Enabled = false;
            this.nudStartChannel.Location = new Point(330, 327);
            this.nudStartChannel.Minimum = 1;
            this.nudStartChannel.Name = "nudStartChannel";
            this.nudStartChannel.Size = new Size(60, 20);
            this.nudStartChannel.Value = 1;
            this.nudStartChannel.ValueChanged += new EventHandler(this.chkAutoSet_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(316, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(397, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // PlusXDevices
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 397);
            this.Controls.AddRange(new Control[] { this.lvwDevices, this.lblDevice, this.cboDevice, this.lblDescription, this.txtDescription, this.chkAutoSet, this.nudStartChannel, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlusXDevices";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Plus-X Devices";
            ((System.ComponentModel.ISupportInitialize)(this.nudStartChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
