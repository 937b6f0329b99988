/*
 * Edits two message tables of the unit on separate tabs, each in a grid built by CreateGrid.
 * LoadSettings and SaveSettings both run the same pair of helpers, once for the alarm table and
 * once for the macro table. LoadMessages caps the typed length at the table's MessageLength and
 * adds one row per message. SaveMessages writes each row back by its row index, so a row's
 * position must equal its message's zero-based slot. The grids allow no added or deleted rows,
 * which keeps that match.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's message tables: the alarm messages (user alarms of macros) and the macro
    /// messages (logged and displayed by macros), one row per slot (shown from 1).
    /// </summary>
    public class MessageEditor : Form, IEditorDialog<ArcPlusUnit>
    {
        private TabControl tabMessages;
        private TabPage tabAlarmMessages;
        private TabPage tabMacroMessages;
        private DataGridView grdAlarmMessages;
        private DataGridView grdMacroMessages;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public MessageEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows every slot of both message tables.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            // Each table gets its own grid, so the two tables are loaded and saved independently.
            LoadMessages(grdAlarmMessages, unit.AlarmUserMessages);
            LoadMessages(grdMacroMessages, unit.MacroMessages);
        }

        /// <summary>
        /// Writes every row into its slot.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            SaveMessages(grdAlarmMessages, unit.AlarmUserMessages);
            SaveMessages(grdMacroMessages, unit.MacroMessages);
            return EditorSaveResult.Default;
        }

        /// <summary>
        /// Columns[1] is the Text column created by CreateGrid; limiting its MaxInputLength stops
        /// the user typing more characters than a slot holds.
        /// </summary>
        private static void LoadMessages(DataGridView grid, IUserMessageCollection messages)
        {
            ((DataGridViewTextBoxColumn)grid.Columns[1]).MaxInputLength = messages.MessageLength;
            foreach (UserMessage message in messages.GetMessages())
            {
                // The first column shows the slot numbered from 1, so slot 0 appears as "1".
                grid.Rows.Add(message.Index + 1, message.Message);
            }
        }

        /// <summary>
        /// Writes every grid row back, including rows the user did not change.
        /// </summary>
        private static void SaveMessages(DataGridView grid, IUserMessageCollection messages)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Row.Index is used as the slot index, which relies on GetMessages having yielded
                // the messages in slot order from 0; a null cell is saved as empty text.
                messages.SetMessageText(row.Index, (string)row.Cells[1].Value ?? string.Empty);
            }
        }

        /// <summary>
        /// A grid of numbered messages filling its tab page.
        /// </summary>
        private static DataGridView CreateGrid(string name)
        {
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Message", ReadOnly = true, Width = 60 });
            // The Text column must stay second, because LoadMessages and SaveMessages address it
            // as column 1.
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Text", Width = 280 });
            grid.Dock = DockStyle.Fill;
            grid.Name = name;
            grid.RowHeadersVisible = false;
            return grid;
        }

        private void InitializeComponent()
        {
            this.tabMessages = new TabControl();
            this.tabAlarmMessages = new TabPage();
            this.tabMacroMessages = new TabPage();
            this.grdAlarmMessages = CreateGrid("grdAlarmMessages");
            this.grdMacroMessages = CreateGrid("grdMacroMessages");
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // tabMessages
            // 
            this.tabMessages.Controls.Add(this.tabAlarmMessages);
            this.tabMessages.Controls.Add(this.tabMacroMessages);
            this.tabMessages.Location = new Point(12, 12);
            this.tabMessages.Name = "tabMessages";
            this.tabMessages.Size = new Size(370, 330);
            // 
            // tabAlarmMessages
            // 
            this.tabAlarmMessages.Controls.Add(this.grdAlarmMessages);
            this.tabAlarmMessages.Name = "tabAlarmMessages";
            this.tabAlarmMessages.Text = "Alarm Messages";
            // 
            // tabMacroMessages
            // 
            this.tabMacroMessages.Controls.Add(this.grdMacroMessages);
            this.tabMacroMessages.Name = "tabMacroMessages";
            this.tabMacroMessages.Text = "Macro Messages";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(226, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(307, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // MessageEditor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 387);
            this.Controls.AddRange(new Control[] { this.tabMessages, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Message Editor";
            this.ResumeLayout(false);
        }
    }
}
