/*
 * Lets the user pick a unit's standard-time offset and daylight-saving flag, and optionally set
 * the unit's clock to the current UTC time. The constructor fills the time-zone list once from the
 * fixed offset table. LoadSettings then selects the entry that matches the unit, and SaveSettings
 * copies the choices back into the same ArcPlusTimeSettings object. LoadSettings must run before
 * SaveSettings, because saving reads the selected list entry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's time zone and daylight-saving flag, and sets the unit's clock from this computer's.
    /// </summary>
    public class TimeSettings : Form, IEditorDialog<ArcPlusUnit>
    {
        /// <summary>The standard-time offsets from UTC in use, in minutes.</summary>
        private static readonly int[] s_offsets =
        {
            -720, -660, -600, -570, -540, -480, -420, -360, -300, -240, -210, -180, -120, -60, 0, 60, 120, 180, 210,
            240, 270, 300, 330, 345, 360, 390, 420, 480, 525, 540, 570, 600, 630, 660, 720, 765, 780, 840
        };

        private Label lblTimeZone;
        private ComboBox cboTimeZone;
        private CheckBox chkDaylightSaving;
        private Label lblClock;
        private CheckBox chkSetClock;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public TimeSettings()
        {
            InitializeComponent();
            // Each offset becomes a TimeZoneDefinition built from a TimeSpan; for example, -300
            // gives minus five hours. The list keeps the table's order.
            cboTimeZone.Items.AddRange(s_offsets.Select(m => (object)new TimeZoneDefinition(TimeSpan.FromMinutes(m))).ToArray());
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows the unit's time zone, daylight-saving flag and the time its clock was last set to.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            ArcPlusTimeSettings settings = unit.TimeSettings;
            // First throws if the unit's offset matches no listed entry, so the unit's value must
            // be one of the table's offsets.
            cboTimeZone.SelectedItem = cboTimeZone.Items.Cast<TimeZoneDefinition>().First(z => z.Offset == settings.TimeZoneOffset);
            chkDaylightSaving.Checked = settings.DaylightSaving;
            // The clock is shown in the current culture's short date and time pattern. It is
            // labelled UTC because SaveSettings stores DateTime.UtcNow.
            lblClock.Text = "Clock last set: " + settings.Clock.ToString("g") + " UTC";
        }

        /// <summary>
        /// Writes the time zone and flag into the unit, and this computer's time when asked.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            ArcPlusTimeSettings settings = unit.TimeSettings;
            settings.TimeZoneOffset = ((TimeZoneDefinition)cboTimeZone.SelectedItem).Offset;
            settings.DaylightSaving = chkDaylightSaving.Checked;
            // When this box is unchecked, the unit's stored clock keeps its old value.
            if (chkSetClock.Checked)
            {
                settings.Clock = DateTime.UtcNow;
            }

            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.lblTimeZone = new Label();
            this.cboTimeZone = new ComboBox();
            this.chkDaylightSaving = new CheckBox();
            this.lblClock = new Label();
            this.chkSetClock = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.AutoSize = true;
            this.lblTimeZone.Location = new Point(12, 15);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Text = "Time zone:";
            // 
            // cboTimeZone
            // 
            this.cboTimeZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTimeZone.Location = new Point(100, 12);
            this.cboTimeZone.Name = "cboTimeZone";
            this.cboTimeZone.Size = new Size(190, 21);
            // 
            // chkDaylightSaving
            // 
            this.chkDaylightSaving.AutoSize = true;
            this.chkDaylightSaving.Location = new Point(100, 40);
            this.chkDaylightSaving.Name = "chkDaylightSaving";
            this.chkDaylightSaving.Text = "Daylight-saving time";
            // 
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.Location = new Point(12, 72);
            this.lblClock.Name = "lblClock";
            // 
            // chkSetClock
            // 
            this.chkSetClock.AutoSize = true;
            this.chkSetClock.Location = new Point(12, 95);
            this.chkSetClock.Name = "chkSetClock";
            this.chkSetClock.Text = "Set the unit's clock from this computer's clock";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(134, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // TimeSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 165);
            this.Controls.AddRange(new Control[] { this.lblTimeZone, this.cboTimeZone, this.chkDaylightSaving, this.lblClock, this.chkSetClock, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Time Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
