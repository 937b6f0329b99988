/*
 * Offers the ArC-16 site letters still free at a site, plus a name of up to 16 characters. The
 * constructor fills the letter list before the dialog is shown, and the caller reads SiteLetter
 * and UnitName after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Asks for the site letter and name of an ArC-16 sub-unit to add.
    /// </summary>
    public class AddArc16Dialog : Form
    {
        private Label lblLetter;
        private ComboBox cboLetter;
        private Label lblName;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog offering the letters not taken yet.
        /// </summary>
        public AddArc16Dialog(IEnumerable<ArcUnitNumber> takenLetters)
        {
            InitializeComponent();
            // Every ArcUnitNumber value is offered except None, COMMAND and the letters passed in
            // as taken.
            foreach (ArcUnitNumber letter in Enum.GetValues(typeof(ArcUnitNumber)).Cast<ArcUnitNumber>()
                .Where(l => l != ArcUnitNumber.None && l != ArcUnitNumber.COMMAND).Except(takenLetters))
            {
                cboLetter.Items.Add(letter);
            }

            // With every letter taken, nothing is selected and OK stays disabled.
            cboLetter.SelectedIndex = cboLetter.Items.Count > 0 ? 0 : -1;
            btnOK.Enabled = cboLetter.Items.Count > 0;
        }

        /// <summary>
        /// The sub-unit's site letter.
        /// </summary>
        public ArcUnitNumber SiteLetter
        {
            get { return (ArcUnitNumber)cboLetter.SelectedItem; }
        }

        /// <summary>
        /// The sub-unit's name.
        /// </summary>
        public string UnitName
        {
            // Leading and trailing spaces are dropped, so a name of spaces alone reads as empty.
            get { return txtName.Text.Trim(); }
            set { txtName.Text = value; }
        }

        private void InitializeComponent()
        {
            this.lblLetter = new Label();
            this.cboLetter = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblLetter
            // 
            this.lblLetter.AutoSize = true;
            this.lblLetter.Location = new Point(12, 15);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Text = "Site letter:";
            // 
            // cboLetter
            // 
            this.cboLetter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLetter.Location = new Point(90, 12);
            this.cboLetter.Name = "cboLetter";
            this.cboLetter.Size = new Size(60, 21);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 42);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(90, 39);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(134, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // AddArc16Dialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 107);
            this.Controls.AddRange(new Control[] { this.lblLetter, this.cboLetter, this.lblName, this.txtName, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddArc16Dialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add ArC-16";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
