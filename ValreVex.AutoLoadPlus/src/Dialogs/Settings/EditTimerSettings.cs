/*
 * Shows the unit's timer channels in a grid and writes the edited names and durations back.
 * LoadSettings adds one row per channel in the order of TimerChannels. SaveSettings then finds
 * each channel's row by its zero-based ChannelNumber, so the rows must have been added in
 * channel-number order starting at 0. The Duration column is typed as TimeSpan, so the grid
 * converts typed text such as "00:05:30" to a TimeSpan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's timer channels: one row per timer with its name and duration (hh:mm:ss).
    /// </summary>
    public class EditTimerSettings : Form, IEditorDialog<ArcPlusUnit>
    {
        private DataGridView grdTimers;
        private DataGridViewTextBoxColumn colTimer;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colDuration;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public EditTimerSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows every timer channel of the unit.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            foreach (TimerChannel timer in unit.TimerChannels)
            {
                // The row shows the channel numbered from 1, so channel 0 appears as "1".
                grdTimers.Rows.Add(timer.ChannelNumber + 1, timer.Name, timer.Duration);
            }
        }

        /// <summary>
        /// Writes every row into its timer channel.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (TimerChannel timer in unit.TimerChannels)
            {
                // The row index is the channel's zero-based number, matching the order
                // LoadSettings added the rows.
                DataGridViewRow row = grdTimers.Rows[timer.ChannelNumber];
                // A cleared cell holds null, which is stored as an empty name.
                timer.Name = (string)row.Cells[colName.Index].Value ?? string.Empty;
                // A value that is not a TimeSpan, including an empty cell, is stored as zero.
                timer.Duration = row.Cells[colDuration.Index].Value as TimeSpan? ?? TimeSpan.Zero;
            }

            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.grdTimers = new DataGridView();
            this.colTimer = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colDuration = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimers)).BeginInit();
            this.SuspendLayout();
            // 
            // grdTimers
            // 
            this.grdTimers.AllowUserToAddRows = false;
            this.grdTimers.AllowUserToDeleteRows = false;
            this.grdTimers.Columns.AddRange(new DataGridViewColumn[] { this.colTimer, this.colName, this.colDuration });
            this.grdTimers.Location = new Point(12, 12);
            this.grdTimers.Name = "grdTimers";
            this.grdTimers.RowHeadersVisible = false;
            this.grdTimers.Size = new Size(330, 300);
            // 
            // colTimer
            // 
            this.colTimer.HeaderText = "Timer";
            this.colTimer.Name = "colTimer";
            this.colTimer.ReadOnly = true;
            this.colTimer.Width = 50;
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 160;
            // 
            // colDuration
            // 
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ValueType = typeof(TimeSpan);
            this.colDuration.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(186, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(267, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // EditTimerSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 357);
            this.Controls.AddRange(new Control[] { this.grdTimers, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTimerSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Timers";
            ((System.ComponentModel.ISupportInitialize)(this.grdTimers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
