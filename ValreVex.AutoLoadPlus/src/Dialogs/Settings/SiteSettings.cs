/*
 * Shows the unit's site name and alias for editing and writes both back into the unit when saved.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the site's name and alias (the address other sites use; 65535 means none).
    /// </summary>
    public class SiteSettings : Form, IEditorDialog<ArcPlusUnit>
    {
        private Label lblName;
        private TextBox txtName;
        private Label lblAlias;
        private NumericUpDown nudAlias;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public SiteSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows the unit's name and alias.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            txtName.Text = unit.UnitName;
            // Any ushort alias fits, because the control runs from 0 to 65535.
            nudAlias.Value = unit.Alias;
        }

        /// <summary>
        /// Writes the name and alias into the unit.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            unit.UnitName = txtName.Text;
            // With no decimal places and a maximum of 65535, the cast to ushort keeps the chosen
            // value, including 65535.
            unit.Alias = (ushort)nudAlias.Value;
            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblAlias = new Label();
            this.nudAlias = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlias)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Site name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(190, 20);
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new Point(12, 42);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Text = "Alias (65535: none):";
            // 
            // nudAlias
            // 
            this.nudAlias.Location = new Point(130, 40);
            this.nudAlias.Maximum = 65535;
            this.nudAlias.Name = "nudAlias";
            this.nudAlias.Size = new Size(80, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(134, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SiteSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 110);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.lblAlias, this.nudAlias, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Site Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudAlias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
