/*
 * Edits one SNMP device's row in a dialog and records which MIB file belongs to that device. The
 * constructor fills the MIB list from the MIB folder, and LoadSettings copies a row into the
 * controls. btnOK_Click checks the name and address before closing with OK. SaveSettings then
 * copies the controls back into the row and updates the SnmpDeviceToMib mapping by alias and
 * device index.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpAsManager
{
    /// <summary>
    /// Edits one SNMP device the unit polls: name, address, port, SNMP version, community strings, and
    /// the MIB file (from the MIB folder) that names its traps.
    /// </summary>
    public class SnmpDeviceEditor : Form
    {
        /// <summary>
        /// Mapping from alias and device index to a MIB file name; LoadSettings reads it and
        /// SaveSettings writes it.
        /// </summary>
        private readonly SnmpDeviceToMib m_deviceToMib;
        private Label lblName;
        private TextBox txtName;
        private Label lblIPAddress;
        private TextBox txtIPAddress;
        private Label lblPort;
        private NumericUpDown nudPort;
        private Label lblVersion;
        private ComboBox cboVersion;
        private Label lblReadString;
        private TextBox txtReadString;
        private Label lblWriteString;
        private TextBox txtWriteString;
        private Label lblMib;
        private ComboBox cboMib;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the editor with a new device's values; the MIB list holds the files of the MIB folder.
        /// </summary>
        public SnmpDeviceEditor(SnmpDeviceToMib deviceToMib)
        {
            InitializeComponent();
            m_deviceToMib = deviceToMib;
            cboMib.Items.Add("(none)");
            // Only file names are listed, so the mapping stores and is matched against names, not
            // full paths.
            foreach (string path in Directory.GetFiles(Paths.UserFolders[AutoLoadUserFolder.Mibs]))
            {
                string file = Path.GetFileName(path);
                // The mapping's own file and its backup sit in the same folder and are left out of
                // the list.
                if (file != SnmpDeviceToMib.Filename && file != SnmpDeviceToMib.BackupFilename)
                {
                    cboMib.Items.Add(file);
                }
            }

            cboMib.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows a device, and the MIB mapped to the unit's (alias) device slot deviceIndex.
        /// </summary>
        public void LoadSettings(SnmpDeviceListItem item, ushort alias, int deviceIndex)
        {
            txtName.Text = item.Name;
            txtIPAddress.Text = item.IPAddress.ToString();
            nudPort.Value = item.Port;
            // Version 1 selects "v1"; every other value selects "v2".
            cboVersion.SelectedIndex = item.SnmpVersion == 1 ? 0 : 1;
            txtReadString.Text = item.ReadString;
            txtWriteString.Text = item.WriteString;
            // IndexOf gives -1 when the mapped name is not among the listed files, and Math.Max
            // then selects "(none)".
            cboMib.SelectedIndex = Math.Max(0, cboMib.Items.IndexOf(m_deviceToMib.Get(alias, deviceIndex)));
        }

        /// <summary>
        /// Copies the values into the row and maps the chosen MIB to the row's device slot.
        /// </summary>
        public void SaveSettings(SnmpDeviceListItem item, ushort alias)
        {
            item.Name = txtName.Text;
            // Parse relies on btnOK_Click having accepted the same text with TryParse before the
            // dialog closed with OK.
            item.IPAddress = IPAddress.Parse(txtIPAddress.Text);
            item.Port = (int)nudPort.Value;
            // Index 0 stores version 1 and index 1 stores version 2.
            item.SnmpVersion = cboVersion.SelectedIndex + 1;
            item.ReadString = txtReadString.Text;
            item.WriteString = txtWriteString.Text;
            // Choosing "(none)" maps the row's device slot to an empty string.
            m_deviceToMib.Set(alias, item.DeviceIndex, cboMib.SelectedIndex > 0 ? (string)cboMib.SelectedItem : string.Empty);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // Each failed check shows a message and leaves DialogResult unset, so the dialog stays
            // open for correction.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Enter the device's name.", Text);
            }
            else if (!IPAddress.TryParse(txtIPAddress.Text, out address))
            {
                MessageBox.Show(this, "Enter the device's IP address, for example 192.168.0.10.", Text);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblIPAddress = new Label();
            this.txtIPAddress = new TextBox();
            this.lblPort = new Label();
            this.nudPort = new NumericUpDown();
            this.lblVersion = new Label();
            this.cboVersion = new ComboBox();
            this.lblReadString = new Label();
            this.txtReadString = new TextBox();
            this.lblWriteString = new Label();
            this.txtWriteString = new TextBox();
            this.lblMib = new Label();
            this.cboMib = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(110, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 20);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new Point(12, 41);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Text = "IP address:";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new Point(110, 38);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new Size(120, 20);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 67);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // nudPort
            // 
            this.nudPort.Location = new Point(110, 64);
            this.nudPort.Maximum = 65535;
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new Size(80, 20);
            this.nudPort.Value = 161;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 93);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "SNMP version:";
            // 
            // cboVersion
            // 
            this.cboVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVersion.Items.AddRange(new object[] { "v1", "v2" });
            this.cboVersion.Location = new Point(110, 90);
            this.cboVersion.Name = "cboVersion";
            this.cboVersion.Size = new Size(80, 21);
            this.cboVersion.SelectedIndex = 1;
            // 
            // lblReadString
            // 
            this.lblReadString.AutoSize = true;
            this.lblReadString.Location = new Point(12, 120);
            this.lblReadString.Name = "lblReadString";
            this.lblReadString.Text = "Read string:";
            // 
            // txtReadString
            // 
            this.txtReadString.Location = new Point(110, 117);
            this.txtReadString.Name = "txtReadString";
            this.txtReadString.Size = new Size(200, 20);
            this.txtReadString.Text = "public";
            // 
            // lblWriteString
            // 
            this.lblWriteString.AutoSize = true;
            this.lblWriteString.Location = new Point(12, 146);
            this.lblWriteString.Name = "lblWriteString";
            this.lblWriteString.Text = "Write string:";
            // 
            // txtWriteString
            // 
            this.txtWriteString.Location = new Point(110, 143);
            this.txtWriteString.Name = "txtWriteString";
            this.txtWriteString.Size = new Size(200, 20);
            this.txtWriteString.Text = "private";
            // 
            // lblMib
            // 
            this.lblMib.AutoSize = true;
            this.lblMib.Location = new Point(12, 172);
            this.lblMib.Name = "lblMib";
            this.lblMib.Text = "MIB file:";
            // 
            // cboMib
            // 
            this.cboMib.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMib.Location = new Point(110, 169);
            this.cboMib.Name = "cboMib";
            this.cboMib.Size = new Size(200, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(154, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(235, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SnmpDeviceEditor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 240);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.lblIPAddress, this.txtIPAddress, this.lblPort, this.nudPort, this.lblVersion, this.cboVersion, this.lblReadString, this.txtReadString, this.lblWriteString, this.txtWriteString, this.lblMib, this.cboMib, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnmpDeviceEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SNMP Device";
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
