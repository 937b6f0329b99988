/*
 * Base form for editing a channel's source: a mode list and, when the chosen mode is the Plus-X
 * one, a device list and that device's channel list. LoadSource fills the mode list from the
 * caller and the device list from the unit's Plus-X devices with a non-zero type. It then selects
 * the device, the channel and the mode, in that order. Selecting a device refills the channel list
 * through the caller's callback, and selecting a mode turns the device and channel boxes on or
 * off. OK closes the form only when the virtual ValidateSource accepts the choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.PlusXDevices;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Base of the channel source pop-ups: the kind of source and, for a Plus-X source, the device of
    /// the unit and the device's channel.
    /// </summary>
    internal class SourceEditorBase : Form
    {
        /// <summary>
        /// Kept in step with cboDevice.Items, so a device's index here equals its row in the combo
        /// box.
        /// </summary>
        private readonly List<PlusXDeviceSettings> m_devices = new List<PlusXDeviceSettings>();
        private Func<PlusXDevice, IEnumerable> m_deviceChannels;
        /// <summary>
        /// Index in cboMode that stands for the Plus-X kind; it is compared with
        /// cboMode.SelectedIndex.
        /// </summary>
        private int m_plusXMode;

        protected Label lblMode;
        protected ComboBox cboMode;
        protected Label lblDevice;
        protected ComboBox cboDevice;
        protected Label lblChannel;
        protected ComboBox cboChannel;
        protected Button btnOK;
        protected Button btnCancel;

        public SourceEditorBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The device id of the chosen Plus-X device.
        /// </summary>
        protected byte PlusXDeviceId
        {
            // Needs a selected device: with SelectedIndex -1 the list indexer throws.
            get { return (byte)m_devices[cboDevice.SelectedIndex].DeviceId; }
        }

        /// <summary>
        /// The number of the chosen device channel.
        /// </summary>
        protected ushort PlusXChannelNumber
        {
            // Needs a selected channel; ValidateSource makes sure there is one in Plus-X mode.
            get { return (ushort)((IPlusXChannel)cboChannel.SelectedItem).Number; }
        }

        /// <summary>
        /// Fills the lists and selects the source: modes are the kinds offered (mode the chosen one, -1
        /// for none, plusXMode the Plus-X kind), deviceChannels gives the channels of a device this
        /// channel can use.
        /// </summary>
        protected void LoadSource(ArcPlusUnit unit, string[] modes, int mode, int plusXMode, byte deviceId, ushort channelNumber, Func<PlusXDevice, IEnumerable> deviceChannels)
        {
            m_plusXMode = plusXMode;
            m_deviceChannels = deviceChannels;
            cboMode.Items.AddRange(modes);
            foreach (PlusXDeviceSettings device in unit.PlusXDevices.Where(d => d.DeviceType != 0))
            {
                m_devices.Add(device);
                cboDevice.Items.Add(string.Format("{0}: {1}", device.DeviceId, device.Description));
            }

            // FindIndex gives -1 when no device has the id, leaving none selected. A new index
            // fires cboDevice_SelectedIndexChanged, which fills cboChannel, so this must run
            // before the channel is matched.
            cboDevice.SelectedIndex = m_devices.FindIndex(d => d.DeviceId == deviceId);
            // FirstOrDefault gives null when no channel has the number, leaving no channel
            // selected.
            cboChannel.SelectedItem = cboChannel.Items.Cast<IPlusXChannel>().FirstOrDefault(c => c.Number == channelNumber);
            // Set last so its handler sees the filled lists; -1 selects no mode.
            cboMode.SelectedIndex = mode;
        }

        /// <summary>
        /// Whether the choice is complete; says what is missing when it is not.
        /// </summary>
        protected virtual bool ValidateSource()
        {
            // Only the Plus-X mode needs a channel; every other mode passes here, and derived
            // forms may override this to add their own checks.
            if (cboMode.SelectedIndex == m_plusXMode && cboChannel.SelectedItem == null)
            {
                MessageBox.Show(this, "Choose a Plus-X device and one of its channels.", "Source");
                return false;
            }

            return true;
        }

        protected virtual void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboDevice.Enabled = cboChannel.Enabled = cboMode.SelectedIndex == m_plusXMode;
        }

        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so channels of the previous device never stay listed; any chosen
            // channel is dropped when the device changes.
            cboChannel.Items.Clear();
            // Devices are looked up by type, not id. When the type is unknown, the channel list
            // stays empty.
            PlusXDevice device = PlusXManager.Devices.FindDevice(m_devices[cboDevice.SelectedIndex].DeviceType);
            if (device != null)
            {
                // The callback returns a non-generic IEnumerable, so it is cast to object[] for
                // AddRange.
                cboChannel.Items.AddRange(m_deviceChannels(device).Cast<object>().ToArray());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When validation fails, DialogResult stays unset and the form stays open.
            if (ValidateSource())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// OK has no DialogResult of its own, so only btnOK_Click closes with OK; Cancel closes
        /// through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMode = new Label();
            this.cboMode = new ComboBox();
            this.lblDevice = new Label();
            this.cboDevice = new ComboBox();
            this.lblChannel = new Label();
            this.cboChannel = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new Point(12, 15);
            this.lblMode.Name = "lblMode";
            this.lblMode.Text = "Source:";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMode.Location = new Point(90, 12);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new Size(220, 21);
            this.cboMode.SelectedIndexChanged += new EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new Point(12, 42);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Text = "Device:";
            // 
            // cboDevice
            // 
            this.cboDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDevice.Location = new Point(90, 39);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new Size(220, 21);
            this.cboDevice.SelectedIndexChanged += new EventHandler(this.cboDevice_SelectedIndexChanged);
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new Point(12, 69);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Text = "Channel:";
            // 
            // cboChannel
            // 
            this.cboChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChannel.Location = new Point(90, 66);
            this.cboChannel.Name = "cboChannel";
            this.cboChannel.Size = new Size(220, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(154, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(235, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SourceEditorBase
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(322, 135);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.lblMode, this.cboMode, this.lblDevice, this.cboDevice, this.lblChannel, this.cboChannel, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "SourceEditorBase";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
