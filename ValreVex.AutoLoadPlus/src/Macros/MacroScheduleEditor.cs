/*
 * Lets the property grid edit a macro schedule in a modal dialog. The editor opens
 * MacroScheduleDialog on the current MacroSchedule. The dialog spreads the schedule's type,
 * startup flag and interval over its controls, and its Schedule property builds a new
 * MacroSchedule back from them. The OK button closes the dialog only after ArcPlusMacro.IsValid
 * accepts that schedule. The type list's index is cast to and from MacroScheduleType, so its four
 * items must stay in the enum's order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ArcPlus.Protocol;

namespace ValreVex.AutoLoadPlus.Macros
{
    /// <summary>
    /// Shows a <see cref="MacroSchedule"/> in the property grid as its text ("Run every 2 hours").
    /// </summary>
    public class MacroScheduleTypeConverter : TypeConverter
    {
    }

    /// <summary>
    /// Shows a <see cref="MacroEsiPhrase"/> in the property grid as its phrase's text.
    /// </summary>
    public class MacroEsiPhraseTypeConverter : TypeConverter
    {
    }

    /// <summary>
    /// Edits a <see cref="MacroSchedule"/> in a <see cref="MacroScheduleDialog"/>; OK gives a new
    /// schedule.
    /// </summary>
    public class MacroScheduleUITypeEditor : UITypeEditor
    {
        /// <inheritdoc/>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var dialog = new MacroScheduleDialog((MacroSchedule)value))
            {
                // DialogResult.OK is set only by btnOK_Click after the check passes; Cancel or
                // closing the window returns the value that came in.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.Schedule : value;
            }
        }

        /// <inheritdoc/>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }

    /// <summary>
    /// Asks for a macro's schedule: on demand, at a time of day, at an interval or daily at a listed
    /// time, and whether it runs at startup. OK takes only a schedule the unit allows.
    /// </summary>
    internal class MacroScheduleDialog : Form
    {
        private Label lblType;
        private ComboBox cboType;
        private CheckBox chkRunAtStartup;
        private Label lblTime;
        private DateTimePicker dtpTime;
        private Label lblInterval;
        private NumericUpDown nudInterval;
        private Label lblDaily;
        private ComboBox cboDaily;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog showing a schedule.
        /// </summary>
        public MacroScheduleDialog(MacroSchedule schedule)
        {
            InitializeComponent();
            cboDaily.Items.AddRange(EnumerationStrings.Strings[ParameterType.Time]);
            // The list starts at -1, so this assignment raises cboType_SelectedIndexChanged, which
            // shows the controls for the schedule's type.
            cboType.SelectedIndex = (int)schedule.Schedule;
            chkRunAtStartup.Checked = schedule.RunAtStartup;
            switch (schedule.Schedule)
            {
                case MacroScheduleType.TimeOfDay:
                    // Only the time of day is kept, and it is placed on today's date so the picker
                    // gets a full DateTime.
                    dtpTime.Value = DateTime.Today.Add(ArcTime.GetDateTime(schedule.Interval).TimeOfDay);
                    break;
                case MacroScheduleType.Interval:
                    // The interval is stored in milliseconds and shown in seconds, clamped to the
                    // picker's 1..4294967 range so the Value setter does not throw; for example,
                    // 7200000 shows as 7200.
                    nudInterval.Value = Math.Max(nudInterval.Minimum, Math.Min(nudInterval.Maximum, schedule.Interval / 1000m));
                    break;
                case MacroScheduleType.Daily:
                    // For a daily schedule the interval is an index into the list of times; an
                    // index past the end leaves nothing selected.
                    cboDaily.SelectedIndex = schedule.Interval < cboDaily.Items.Count ? (int)schedule.Interval : -1;
                    break;
            }
        }

        /// <summary>
        /// The schedule the dialog shows.
        /// </summary>
        public MacroSchedule Schedule
        {
            get
            {
                var type = (MacroScheduleType)cboType.SelectedIndex;
                // An on-demand schedule keeps an interval of 0.
                uint interval = 0;
                switch (type)
                {
                    case MacroScheduleType.TimeOfDay:
                        // For example, 14:30:00 gives 52200.
                        interval = (uint)dtpTime.Value.TimeOfDay.TotalSeconds;
                        break;
                    case MacroScheduleType.Interval:
                        // The picker's maximum of 4294967 seconds becomes 4294967000 milliseconds,
                        // which still fits in a uint.
                        interval = (uint)(nudInterval.Value * 1000);
                        break;
                    case MacroScheduleType.Daily:
                        interval = (uint)cboDaily.SelectedIndex;
                        break;
                }

                return new MacroSchedule(type, chkRunAtStartup.Checked, interval);
            }
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var type = (MacroScheduleType)cboType.SelectedIndex;
            // The time, interval and daily controls share one position, so only the pair for the
            // chosen type is shown.
            lblTime.Visible = dtpTime.Visible = type == MacroScheduleType.TimeOfDay;
            lblInterval.Visible = nudInterval.Visible = type == MacroScheduleType.Interval;
            lblDaily.Visible = cboDaily.Visible = type == MacroScheduleType.Daily;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MacroSchedule schedule = Schedule;
            if (!ArcPlusMacro.IsValid(schedule.Schedule, schedule.RunAtStartup, schedule.Interval))
            {
                MessageBox.Show(this, "The unit does not allow this schedule: only an on-demand macro can run at startup, "
                    + "and a daily one needs a time.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // btnOK has no DialogResult of its own, so the form closes only here, and a rejected
            // schedule leaves it open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.cboType = new ComboBox();
            this.chkRunAtStartup = new CheckBox();
            this.lblTime = new Label();
            this.dtpTime = new DateTimePicker();
            this.lblInterval = new Label();
            this.nudInterval = new NumericUpDown();
            this.lblDaily = new Label();
            this.cboDaily = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.nudInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Schedule:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] { "On demand", "At a time of day", "At an interval", "Daily" });
            this.cboType.Location = new Point(110, 12);
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(160, 21);
            this.cboType.SelectedIndexChanged += new EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // chkRunAtStartup
            // 
            this.chkRunAtStartup.AutoSize = true;
            this.chkRunAtStartup.Location = new Point(110, 40);
            this.chkRunAtStartup.Name = "chkRunAtStartup";
            this.chkRunAtStartup.Text = "Run at startup";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new Point(12, 71);
            this.lblTime.Name = "lblTime";
            this.lblTime.Text = "Time:";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm:ss";
            this.dtpTime.Format = DateTimePickerFormat.Custom;
            this.dtpTime.Location = new Point(110, 68);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new Size(100, 20);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new Point(12, 71);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Every (seconds):";
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new Point(110, 68);
            this.nudInterval.Maximum = 4294967;
            this.nudInterval.Minimum = 1;
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new Size(100, 20);
            this.nudInterval.Value = 60;
            // 
            // lblDaily
            // 
            this.lblDaily.AutoSize = true;
            this.lblDaily.Location = new Point(12, 71);
            this.lblDaily.Name = "lblDaily";
            this.lblDaily.Text = "Daily at:";
            // 
            // cboDaily
            // 
            this.cboDaily.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDaily.Location = new Point(110, 68);
            this.cboDaily.Name = "cboDaily";
            this.cboDaily.Size = new Size(100, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(114, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(195, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // MacroScheduleDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 139);
            this.Controls.AddRange(new Control[] { this.lblType, this.cboType, this.chkRunAtStartup, this.lblTime, this.dtpTime,
                this.lblInterval, this.nudInterval, this.lblDaily, this.cboDaily, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MacroScheduleDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Macro Schedule";
            ((ISupportInitialize)(this.nudInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
