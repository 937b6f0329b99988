/*
 * Shows the unit's IP address, subnet mask, gateway and port and writes them back. LoadSettings
 * fills the text boxes with the addresses as text and puts the port in a spinner limited to
 * 1–65535. btnOK_Click closes the dialog with OK only when all three texts are dotted IPv4
 * addresses. SaveSettings parses the texts with IPAddress.Parse, which depends on that check
 * having passed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's own network settings: IP address, subnet mask, gateway and port.
    /// </summary>
    public class NetworkSettingsDialog : Form, IEditorDialog<ArcPlusUnit>
    {
        private Label lblIpAddress;
        private TextBox txtIpAddress;
        private Label lblSubnetMask;
        private TextBox txtSubnetMask;
        private Label lblGateway;
        private TextBox txtGateway;
        private Label lblPort;
        private NumericUpDown nudPort;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public NetworkSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows the unit's network settings.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            ArcPlusNetworkSettings settings = unit.NetworkSettings;
            txtIpAddress.Text = settings.IpAddress.ToString();
            txtSubnetMask.Text = settings.SubnetMask.ToString();
            txtGateway.Text = settings.Gateway.ToString();
            // The NumericUpDown accepts only values between its Minimum of 1 and Maximum of 65535.
            nudPort.Value = settings.Port;
        }

        /// <summary>
        /// Writes the network settings into the unit.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            ArcPlusNetworkSettings settings = unit.NetworkSettings;
            // Parse throws on invalid text; btnOK_Click checks these same texts before the dialog
            // can close with OK.
            settings.IpAddress = IPAddress.Parse(txtIpAddress.Text);
            settings.SubnetMask = IPAddress.Parse(txtSubnetMask.Text);
            settings.Gateway = IPAddress.Parse(txtGateway.Text);
            // The spinner's maximum of 65535 keeps the value within the ushort range.
            settings.Port = (ushort)nudPort.Value;
            return EditorSaveResult.Default;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // TryParse alone also accepts short forms; for example "192.168.1" parses, but it
            // splits into 3 parts and is rejected, so each address must be written as four dotted
            // numbers.
            if (new[] { txtIpAddress, txtSubnetMask, txtGateway }.Any(t => !IPAddress.TryParse(t.Text, out address) || t.Text.Split('.').Length != 4))
            {
                MessageBox.Show(this, "Enter the addresses as four numbers, for example 192.168.1.100.", Text);
                return;
            }

            // Setting DialogResult closes the modal dialog, so it stays open until all three
            // addresses pass the check.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblIpAddress = new Label();
            this.txtIpAddress = new TextBox();
            this.lblSubnetMask = new Label();
            this.txtSubnetMask = new TextBox();
            this.lblGateway = new Label();
            this.txtGateway = new TextBox();
            this.lblPort = new Label();
            this.nudPort = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.Location = new Point(12, 15);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Text = "IP address:";
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Location = new Point(100, 12);
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Size = new Size(120, 20);
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new Point(12, 41);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Text = "Subnet mask:";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new Point(100, 38);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new Size(120, 20);
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new Point(12, 67);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Text = "Gateway:";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new Point(100, 64);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new Size(120, 20);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 93);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // nudPort
            // 
            this.nudPort.Location = new Point(100, 90);
            this.nudPort.Maximum = 65535;
            this.nudPort.Minimum = 1;
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new Size(80, 20);
            this.nudPort.Value = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(64, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(145, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // NetworkSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(234, 160);
            this.Controls.AddRange(new Control[] { this.lblIpAddress, this.txtIpAddress, this.lblSubnetMask, this.txtSubnetMask, this.lblGateway, this.txtGateway, this.lblPort, this.nudPort, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkSettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Network Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
