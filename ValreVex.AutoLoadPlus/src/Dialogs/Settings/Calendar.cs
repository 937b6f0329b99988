/*
 * Edits an ArcPlusUnit's calendar of special days, kept in the form as a sorted, duplicate-free
 * list of dates that matches the list box row for row. LoadSettings takes every date that is not
 * DateTime.MinValue, which marks an unused slot, and records the slot count as the capacity. The
 * add and remove buttons change the list and redraw it through ShowDates. SaveSettings writes the
 * sorted dates into slots by index and sets the remaining slots to MinValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's calendar: the list of special days (holidays), added from a date picker or
    /// removed from the list.
    /// </summary>
    public class Calendar : Form, IEditorDialog<ArcPlusUnit>
    {
        /// <summary>
        /// Working copy of the dates; ShowDates keeps it sorted so that its indexes match the list
        /// box rows.
        /// </summary>
        private readonly List<DateTime> m_dates = new List<DateTime>();
        /// <summary>
        /// Number of calendar slots on the unit; adding stops once this many dates are listed.
        /// </summary>
        private int m_capacity;

        private ListBox lstDates;
        private DateTimePicker dtpDate;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public Calendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Lists the unit's calendar days.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            m_capacity = unit.Calendar.Count;
            foreach (CalendarDate day in unit.Calendar)
            {
                if (day.Date != DateTime.MinValue)
                {
                    m_dates.Add(day.Date);
                }
            }

            ShowDates();
        }

        /// <summary>
        /// Writes the listed days into the calendar in order; the slots after them become unused.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (CalendarDate day in unit.Calendar)
            {
                // The slot with Index n takes the n-th date. For example, with three dates, slots
                // 0 to 2 get them and every later slot gets MinValue.
                day.Date = day.Index < m_dates.Count ? m_dates[day.Index] : DateTime.MinValue;
            }

            return EditorSaveResult.Default;
        }

        private void ShowDates()
        {
            // Sorting here keeps m_dates in the same order as the rows, which lets btnRemove_Click
            // remove by SelectedIndex.
            m_dates.Sort();
            lstDates.Items.Clear();
            foreach (DateTime date in m_dates)
            {
                lstDates.Items.Add(date.ToLongDateString());
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the date part is kept, so the picker's time of day cannot produce two entries
            // for the same day.
            DateTime date = dtpDate.Value.Date;
            // A duplicate is ignored silently, and this check comes before the capacity check, so
            // it shows no message even when the calendar is full.
            if (m_dates.Contains(date))
            {
                return;
            }

            if (m_dates.Count >= m_capacity)
            {
                MessageBox.Show(this, string.Format("The calendar holds at most {0} days.", m_capacity), Text);
                return;
            }

            m_dates.Add(date);
            ShowDates();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (lstDates.SelectedIndex >= 0)
            {
                m_dates.RemoveAt(lstDates.SelectedIndex);
                ShowDates();
            }
        }

        private void InitializeComponent()
        {
            this.lstDates = new ListBox();
            this.dtpDate = new DateTimePicker();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lstDates
            // 
            this.lstDates.IntegralHeight = false;
            this.lstDates.Location = new Point(12, 12);
            this.lstDates.Name = "lstDates";
            this.lstDates.Size = new Size(220, 250);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Location = new Point(244, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(110, 20);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(244, 40);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Text = "&Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(244, 69);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.Text = "&Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(198, 274);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(279, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // Calendar
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(366, 309);
            this.Controls.AddRange(new Control[] { this.lstDates, this.dtpDate, this.btnAdd, this.btnRemove, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calendar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calendar";
            this.ResumeLayout(false);
        }
    }
}
