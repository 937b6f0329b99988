/*
 * Copies the unit's SNMP agent settings into the form's controls and back. LoadSettings fills the
 * check box and three text boxes from unit.SnmpAgent. SaveSettings writes the controls' current
 * values onto that same settings object and returns EditorSaveResult.Default. OK and Cancel close
 * the form through their DialogResult values, with no click handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's SNMP agent: whether it is on, its read and write communities and its trap destination.
    /// </summary>
    public class SnmpSettings : Form, IEditorDialog<ArcPlusUnit>
    {
        private CheckBox chkEnabled;
        private Label lblReadCommunity;
        private TextBox txtReadCommunity;
        private Label lblWriteCommunity;
        private TextBox txtWriteCommunity;
        private Label lblTrapDestination;
        private TextBox txtTrapDestination;
        /// <summary>
        /// btnOK is the AcceptButton and has DialogResult.OK, so pressing Enter or clicking it
        /// closes the dialog with OK without any handler.
        /// </summary>
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public SnmpSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows the unit's SNMP agent settings.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            ArcPlusSnmpAgentSettings agent = unit.SnmpAgent;
            chkEnabled.Checked = agent.Enabled;
            txtReadCommunity.Text = agent.ReadCommunity;
            txtWriteCommunity.Text = agent.WriteCommunity;
            txtTrapDestination.Text = agent.TrapDestination;
        }

        /// <summary>
        /// Writes the SNMP agent settings into the unit.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            ArcPlusSnmpAgentSettings agent = unit.SnmpAgent;
            agent.Enabled = chkEnabled.Checked;
            agent.ReadCommunity = txtReadCommunity.Text;
            agent.WriteCommunity = txtWriteCommunity.Text;
            // Only the trap destination is trimmed; the community strings are stored exactly as
            // typed, including any leading or trailing spaces.
            agent.TrapDestination = txtTrapDestination.Text.Trim();
            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.chkEnabled = new CheckBox();
            this.lblReadCommunity = new Label();
            this.txtReadCommunity = new TextBox();
            this.lblWriteCommunity = new Label();
            this.txtWriteCommunity = new TextBox();
            this.lblTrapDestination = new Label();
            this.txtTrapDestination = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Text = "SNMP agent enabled";
            // 
            // lblReadCommunity
            // 
            this.lblReadCommunity.AutoSize = true;
            this.lblReadCommunity.Location = new Point(12, 43);
            this.lblReadCommunity.Name = "lblReadCommunity";
            this.lblReadCommunity.Text = "Read community:";
            // 
            // txtReadCommunity
            // 
            this.txtReadCommunity.Location = new Point(120, 40);
            this.txtReadCommunity.Name = "txtReadCommunity";
            this.txtReadCommunity.Size = new Size(170, 20);
            // 
            // lblWriteCommunity
            // 
            this.lblWriteCommunity.AutoSize = true;
            this.lblWriteCommunity.Location = new Point(12, 69);
            this.lblWriteCommunity.Name = "lblWriteCommunity";
            this.lblWriteCommunity.Text = "Write community:";
            // 
            // txtWriteCommunity
            // 
            this.txtWriteCommunity.Location = new Point(120, 66);
            this.txtWriteCommunity.Name = "txtWriteCommunity";
            this.txtWriteCommunity.Size = new Size(170, 20);
            // 
            // lblTrapDestination
            // 
            this.lblTrapDestination.AutoSize = true;
            this.lblTrapDestination.Location = new Point(12, 95);
            this.lblTrapDestination.Name = "lblTrapDestination";
            this.lblTrapDestination.Text = "Trap destination:";
            // 
            // txtTrapDestination
            // 
            this.txtTrapDestination.Location = new Point(120, 92);
            this.txtTrapDestination.Name = "txtTrapDestination";
            this.txtTrapDestination.Size = new Size(170, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(134, 127);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SnmpSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 162);
            this.Controls.AddRange(new Control[] { this.chkEnabled, this.lblReadCommunity, this.txtReadCommunity, this.lblWriteCommunity, this.txtWriteCommunity, this.lblTrapDestination, this.txtTrapDestination, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnmpSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SNMP Agent Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
