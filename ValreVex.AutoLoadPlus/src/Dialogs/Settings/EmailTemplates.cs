/*
 * Shows the unit's e-mail templates in a grid and writes the edited name, subject and body back
 * into each template. LoadSettings adds one row per template in the order of EmailTemplates,
 * numbered from 1. SaveSettings looks each row up by the template's zero-based Index, so the row
 * order must match the template indexes. The body column wraps its text, and rows grow to fit it,
 * so multi-line bodies stay readable.
 */
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's e-mail report templates (sent by macros): one row per template with its
    /// name, subject and body; a template without a name is unused.
    /// </summary>
    public class EmailTemplates : Form, IEditorDialog<ArcPlusUnit>
    {
        private DataGridView grdTemplates;
        private DataGridViewTextBoxColumn colTemplate;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colSubject;
        private DataGridViewTextBoxColumn colBody;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public EmailTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows every template of the unit.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            foreach (EmailTemplate template in unit.EmailTemplates)
            {
                // Index 0 is shown as template "1"; the read-only first column only labels the
                // row.
                grdTemplates.Rows.Add(template.Index + 1, template.Name, template.Subject, template.Body);
            }
        }

        /// <summary>
        /// Writes every row into its template.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (EmailTemplate template in unit.EmailTemplates)
            {
                // The row is found by the template's zero-based Index, not by the displayed
                // number.
                DataGridViewRow row = grdTemplates.Rows[template.Index];
                // Null cells are stored as empty strings; an empty name leaves the template
                // unused.
                template.Name = (string)row.Cells[colName.Index].Value ?? string.Empty;
                template.Subject = (string)row.Cells[colSubject.Index].Value ?? string.Empty;
                template.Body = (string)row.Cells[colBody.Index].Value ?? string.Empty;
            }

            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.grdTemplates = new DataGridView();
            this.colTemplate = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colSubject = new DataGridViewTextBoxColumn();
            this.colBody = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // grdTemplates
            // 
            this.grdTemplates.AllowUserToAddRows = false;
            this.grdTemplates.AllowUserToDeleteRows = false;
            this.grdTemplates.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.grdTemplates.Columns.AddRange(new DataGridViewColumn[] { this.colTemplate, this.colName, this.colSubject, this.colBody });
            this.grdTemplates.Location = new Point(12, 12);
            this.grdTemplates.Name = "grdTemplates";
            this.grdTemplates.RowHeadersVisible = false;
            this.grdTemplates.Size = new Size(600, 330);
            // 
            // colTemplate
            // 
            this.colTemplate.HeaderText = "Template";
            this.colTemplate.Name = "colTemplate";
            this.colTemplate.ReadOnly = true;
            this.colTemplate.Width = 60;
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 120;
            // 
            // colSubject
            // 
            this.colSubject.HeaderText = "Subject";
            this.colSubject.Name = "colSubject";
            this.colSubject.Width = 160;
            // 
            // colBody
            // 
            this.colBody.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.colBody.HeaderText = "Body (Shift+Enter for a new line)";
            this.colBody.Name = "colBody";
            this.colBody.Width = 240;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(456, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(537, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // EmailTemplates
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(624, 387);
            this.Controls.AddRange(new Control[] { this.grdTemplates, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailTemplates";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "E-mail Templates";
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplates)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
