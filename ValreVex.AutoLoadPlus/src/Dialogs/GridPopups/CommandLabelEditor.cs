/*
 * Edits one label whose length cap is 24 characters when the firmware version is at least
 * ArcPlusUnit.LongLabelVersion, and 12 otherwise. The prompt states the cap, OK and Cancel close
 * through their DialogResult, and CommandLabel returns the box's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    /// <summary>
    /// Pop-up editing a raise or lower label: 24 characters from firmware LongLabelVersion on, 12
    /// before it.
    /// </summary>
    internal class CommandLabelEditor : Form
    {
        private Label lblLabel;
        private TextBox txtLabel;
        private Button btnOK;
        private Button btnCancel;

        public CommandLabelEditor(string label, Version firmwareVersion)
        {
            InitializeComponent();
            // MaxLength limits typing only, so a longer label passed in is shown whole.
            txtLabel.MaxLength = firmwareVersion >= ArcPlusUnit.LongLabelVersion ? 24 : 12;
            txtLabel.Text = label;
            lblLabel.Text = string.Format("Label (up to {0} characters):", txtLabel.MaxLength);
        }

        /// <summary>
        /// The label as entered.
        /// </summary>
        public string CommandLabel
        {
            get { return txtLabel.Text; }
        }

        private void InitializeComponent()
        {
            this.lblLabel = new Label();
            this.txtLabel = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new Point(12, 9);
            this.lblLabel.Name = "lblLabel";
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new Point(12, 27);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(200, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(56, 57);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(137, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // CommandLabelEditor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(224, 92);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.lblLabel, this.txtLabel, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "CommandLabelEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
