/*
 * Collects a new password in two masked boxes and closes with OK only when both entries match; on
 * a mismatch it shows a message and stays open. Callers read Password after an OK result, and
 * Cancel closes through the cancel button's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Asks for a new network password, twice.
    /// </summary>
    public class NetworkPasswordDialog : Form
    {
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblConfirm;
        private TextBox txtConfirm;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public NetworkPasswordDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The new password.
        /// </summary>
        public string Password
        {
            get { return txtPassword.Text; }
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so the form closes only when this handler
        /// sets one.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // This is an exact ordinal comparison, and two empty boxes count as a match.
            if (txtPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, "The passwords do not match.", Text);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblConfirm = new Label();
            this.txtConfirm = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "New password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(110, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 20);
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new Point(12, 42);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Text = "Confirm:";
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new Point(110, 39);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new Size(180, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(134, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // NetworkPasswordDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 107);
            this.Controls.AddRange(new Control[] { this.lblPassword, this.txtPassword, this.lblConfirm, this.txtConfirm, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkPasswordDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Network Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
