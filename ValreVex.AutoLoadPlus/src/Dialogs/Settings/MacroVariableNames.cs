/*
 * Lists the unit's macro memory variables with their names in a two-column grid and writes the
 * edited names back. LoadSettings adds the rows in the order of MacroVariableNames. SaveSettings
 * reads each variable's row at its zero-based Index, so the rows must have been loaded in index
 * order from 0. Rows cannot be added or deleted, which keeps one row per variable.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the names of the unit's macro memory variables: one row per variable (shown from 1).
    /// </summary>
    public class MacroVariableNames : Form, IEditorDialog<ArcPlusUnit>
    {
        private DataGridView grdVariables;
        private DataGridViewTextBoxColumn colVariable;
        private DataGridViewTextBoxColumn colName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public MacroVariableNames()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows every memory variable of the unit with its name.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            foreach (MacroVariableName variable in unit.MacroVariableNames)
            {
                // The read-only first column shows Index + 1, so variable 0 is listed as "1".
                grdVariables.Rows.Add(variable.Index + 1, variable.VariableName);
            }
        }

        /// <summary>
        /// Writes every row's name into its variable.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (MacroVariableName variable in unit.MacroVariableNames)
            {
                // The row at the variable's zero-based Index holds its name; a cleared cell (null)
                // becomes an empty name.
                variable.VariableName = (string)grdVariables.Rows[variable.Index].Cells[colName.Index].Value ?? string.Empty;
            }

            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.grdVariables = new DataGridView();
            this.colVariable = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdVariables)).BeginInit();
            this.SuspendLayout();
            // 
            // grdVariables
            // 
            this.grdVariables.AllowUserToAddRows = false;
            this.grdVariables.AllowUserToDeleteRows = false;
            this.grdVariables.Columns.AddRange(new DataGridViewColumn[] { this.colVariable, this.colName });
            this.grdVariables.Location = new Point(12, 12);
            this.grdVariables.Name = "grdVariables";
            this.grdVariables.RowHeadersVisible = false;
            this.grdVariables.Size = new Size(260, 300);
            // 
            // colVariable
            // 
            this.colVariable.HeaderText = "Variable";
            this.colVariable.Name = "colVariable";
            this.colVariable.ReadOnly = true;
            this.colVariable.Width = 60;
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 175;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(116, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // MacroVariableNames
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 357);
            this.Controls.AddRange(new Control[] { this.grdVariables, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MacroVariableNames";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Macro Variables";
            ((System.ComponentModel.ISupportInitialize)(this.grdVariables)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
