/*
 * Shows each e-mail and dial-out list of an ArcPlusUnit as one grid row, with its name in the
 * first column and its entries in the eight columns after it, and writes edited rows back.
 * LoadSettings adds rows in the order the unit enumerates its lists. SaveSettings finds each
 * list's row by its ListNumber, so that order and the list numbers must agree. The constructor
 * adds the columns before LoadSettings can add any rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's alarm notification lists: e-mail lists and dial-out lists, one row per list with its
    /// name and entries. The channel grid shows the list names, so it is reloaded afterwards.
    /// </summary>
    public class AlarmNotifications : Form, IEditorDialog<ArcPlusUnit>, IRequiresChannelEditorRefresh
    {
        private TabControl tabLists;
        private TabPage tabEmail;
        private TabPage tabDialout;
        private DataGridView grdEmail;
        private DataGridView grdDialout;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public AlarmNotifications()
        {
            InitializeComponent();
            AddColumns(grdEmail, "Address");
            AddColumns(grdDialout, "Number");
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows every e-mail and dial-out list of the unit.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            foreach (EmailList list in unit.EmailSettings.EmailLists)
            {
                // The row values are the name followed by each entry's Value, so entry i lands in
                // column i + 1.
                grdEmail.Rows.Add(new object[] { list.ListName }.Concat(list.Addresses.Select(a => a.Value)).ToArray());
            }

            foreach (EsiDialoutList list in unit.EsiSettings.DialoutLists)
            {
                grdDialout.Rows.Add(new object[] { list.ListName }.Concat(list.PhoneNumbers.Select(a => a.Value)).ToArray());
            }
        }

        /// <summary>
        /// Writes every row into its list.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (EmailList list in unit.EmailSettings.EmailLists)
            {
                // The row is picked by ListNumber, not by loop position; for example, list number
                // 2 reads the third grid row.
                list.ListName = SaveRow(grdEmail.Rows[list.ListNumber], list.Addresses);
            }

            foreach (EsiDialoutList list in unit.EsiSettings.DialoutLists)
            {
                list.ListName = SaveRow(grdDialout.Rows[list.ListNumber], list.PhoneNumbers);
            }

            return EditorSaveResult.Default;
        }

        /// <summary>
        /// Writes a row's entries into a list's slots and returns the row's list name.
        /// </summary>
        private static string SaveRow(DataGridViewRow row, IList<NotificationAddress> entries)
        {
            for (int i = 0; i < entries.Count; i++)
            {
                // Column 0 holds the name, so entry i is read from column i + 1. A null cell is
                // stored as an empty string.
                entries[i].Value = (string)row.Cells[i + 1].Value ?? string.Empty;
            }

            return (string)row.Cells[0].Value ?? string.Empty;
        }

        private static void AddColumns(DataGridView grid, string entry)
        {
            grid.Columns.Add("colName", "Name");
            // This adds colEntry1 to colEntry8 with headers such as "Address 1", giving nine
            // columns in all with the name column.
            for (int i = 1; i <= 8; i++)
            {
                grid.Columns.Add("colEntry" + i, entry + " " + i);
            }
        }

        private void InitializeComponent()
        {
            this.tabLists = new TabControl();
            this.tabEmail = new TabPage();
            this.tabDialout = new TabPage();
            this.grdEmail = new DataGridView();
            this.grdDialout = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDialout)).BeginInit();
            this.tabLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLists
            // 
            this.tabLists.Controls.Add(this.tabEmail);
            this.tabLists.Controls.Add(this.tabDialout);
            this.tabLists.Location = new Point(12, 12);
            this.tabLists.Name = "tabLists";
            this.tabLists.Size = new Size(860, 400);
            // 
            // tabEmail
            // 
            this.tabEmail.Controls.Add(this.grdEmail);
            this.tabEmail.Name = "tabEmail";
            this.tabEmail.Text = "E-mail lists";
            // 
            // tabDialout
            // 
            this.tabDialout.Controls.Add(this.grdDialout);
            this.tabDialout.Name = "tabDialout";
            this.tabDialout.Text = "Dial-out lists";
            // 
            // grdEmail
            // 
            this.grdEmail.AllowUserToAddRows = false;
            this.grdEmail.AllowUserToDeleteRows = false;
            this.grdEmail.Dock = DockStyle.Fill;
            this.grdEmail.Name = "grdEmail";
            // 
            // grdDialout
            // 
            this.grdDialout.AllowUserToAddRows = false;
            this.grdDialout.AllowUserToDeleteRows = false;
            this.grdDialout.Dock = DockStyle.Fill;
            this.grdDialout.Name = "grdDialout";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(716, 422);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(797, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // AlarmNotifications
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(884, 457);
            this.Controls.AddRange(new Control[] { this.tabLists, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmNotifications";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alarm Notifications";
            ((System.ComponentModel.ISupportInitialize)(this.grdEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDialout)).EndInit();
            this.tabLists.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
