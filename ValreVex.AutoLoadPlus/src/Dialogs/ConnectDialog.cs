/*
 * Collects a host, a TCP port and, when asked, a password, which the caller reads through Host,
 * Port and Password after the form closes with OK. The host list holds history entries of the form
 * "host:port", and picking one splits it between the host box and the port box. OK is refused
 * while the trimmed host is empty, and Cancel closes through the form's CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Asks for the address of a site (from the connection history or typed), and the network password.
    /// </summary>
    public class ConnectDialog : Form
    {
        private Label lblHost;
        private ComboBox cboHost;
        private Label lblPort;
        private NumericUpDown nudPort;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog with the connection history ("host:port"); the password is asked only when
        /// connecting to a network.
        /// </summary>
        public ConnectDialog(IEnumerable<string> savedConnections, bool askPassword)
        {
            InitializeComponent();
            foreach (string connection in savedConnections)
            {
                cboHost.Items.Add(connection);
            }

            // The label and box are hidden together when no password is asked; Password then
            // returns whatever the hidden box holds.
            lblPassword.Visible = txtPassword.Visible = askPassword;
            Text = askPassword ? "Connect" : "Add Site";
        }

        /// <summary>
        /// The site's host name or address.
        /// </summary>
        public string Host
        {
            // Trimmed, so a host of only spaces counts as empty in btnOK_Click.
            get { return cboHost.Text.Trim(); }
            set { cboHost.Text = value; }
        }

        /// <summary>
        /// The site's TCP port.
        /// </summary>
        public int Port
        {
            get { return (int)nudPort.Value; }
            // nudPort allows 1 to 65535, and NumericUpDown throws ArgumentOutOfRangeException for
            // a value outside that range.
            set { nudPort.Value = value; }
        }

        /// <summary>
        /// The network password.
        /// </summary>
        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        private void cboHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A history entry is "host:port"; choosing one fills both boxes.
            string[] parts = ((string)cboHost.SelectedItem).Split(':');
            int port;
            // An entry with more than one colon, such as "a:b:5500", or with a non-numeric port,
            // fills nothing and leaves the whole entry as the host text.
            if (parts.Length == 2 && int.TryParse(parts[1], out port))
            {
                // BeginInvoke runs this after the event has returned, so the combo's own change of
                // its text to the chosen entry happens first and is then replaced; for example
                // "db1:5501" gives Host "db1" and Port 5501.
                BeginInvoke(new Action(() => { Host = parts[0]; Port = port; }));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With a blank host the form stays open, because DialogResult is not set.
            if (Host.Length == 0)
            {
                MessageBox.Show(this, "Enter the site's host name or address.", Text);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblHost = new Label();
            this.cboHost = new ComboBox();
            this.lblPort = new Label();
            this.nudPort = new NumericUpDown();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new Point(12, 15);
            this.lblHost.Name = "lblHost";
            this.lblHost.Text = "Host:";
            // 
            // cboHost
            // 
            this.cboHost.Location = new Point(90, 12);
            this.cboHost.Name = "cboHost";
            this.cboHost.Size = new Size(200, 21);
            this.cboHost.SelectedIndexChanged += new EventHandler(this.cboHost_SelectedIndexChanged);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 42);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // nudPort
            // 
            this.nudPort.Location = new Point(90, 40);
            this.nudPort.Maximum = 65535;
            this.nudPort.Minimum = 1;
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new Size(80, 20);
            this.nudPort.Value = 5500;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 69);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(90, 66);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(200, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(134, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ConnectDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 135);
            this.Controls.AddRange(new Control[] { this.lblHost, this.cboHost, this.lblPort, this.nudPort, this.lblPassword, this.txtPassword, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
