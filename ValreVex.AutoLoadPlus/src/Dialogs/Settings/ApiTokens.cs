/*
 * Lists, adds and removes the API tokens of an ArcPlusUnit, which has a fixed number of token
 * slots. LoadSettings records the slot count and shows only the slots whose token is not empty.
 * Adding creates a random value from a new Guid under the typed name, and it is refused once the
 * list holds as many items as there are slots. SaveSettings packs the listed tokens into the first
 * slots in list order and blanks the rest, so a removed token's slot is emptied.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Lists the unit's API tokens; adds a token (a new random secret under a name) or removes one.
    /// </summary>
    public class ApiTokens : Form, IEditorDialog<ArcPlusUnit>
    {
        /// <summary>
        /// Number of token slots on the unit, set by LoadSettings; btnAdd_Click compares the list
        /// count against it.
        /// </summary>
        private int m_slotCount;

        private ListView lvwTokens;
        private ColumnHeader colName;
        private ColumnHeader colToken;
        private Label lblName;
        private TextBox txtName;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public ApiTokens()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Lists the unit's tokens.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            m_slotCount = unit.ApiTokens.Count;
            // Slots with an empty token count toward m_slotCount but are not listed, so they stay
            // available for new tokens.
            foreach (ApiToken token in unit.ApiTokens.Where(t => t.Token.Length > 0))
            {
                lvwTokens.Items.Add(new ListViewItem(new[] { token.Name, token.Token }));
            }
        }

        /// <summary>
        /// Writes the listed tokens into the first slots and frees the others.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            var tokens = unit.ApiTokens;
            for (int i = 0; i < tokens.Count; i++)
            {
                // Slot i takes the i-th listed item. For example, with 4 slots and 2 items, slots
                // 2 and 3 get an empty name and token.
                ListViewItem item = i < lvwTokens.Items.Count ? lvwTokens.Items[i] : null;
                tokens[i].Name = item == null ? string.Empty : item.SubItems[0].Text;
                tokens[i].Token = item == null ? string.Empty : item.SubItems[1].Text;
            }

            return EditorSaveResult.Default;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lvwTokens.Items.Count == m_slotCount)
            {
                MessageBox.Show(this, "The unit holds no more tokens.", Text);
                return;
            }

            // Guid format "N" gives 32 hex digits with no hyphens. The name is not checked, so an
            // empty name is accepted.
            lvwTokens.Items.Add(new ListViewItem(new[] { txtName.Text, Guid.NewGuid().ToString("N") }));
            txtName.Clear();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwTokens.SelectedItems)
            {
                lvwTokens.Items.Remove(item);
            }
        }

        private void InitializeComponent()
        {
            this.lvwTokens = new ListView();
            this.colName = new ColumnHeader();
            this.colToken = new ColumnHeader();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvwTokens
            // 
            this.lvwTokens.Columns.AddRange(new[] { this.colName, this.colToken });
            this.lvwTokens.FullRowSelect = true;
            this.lvwTokens.Location = new Point(12, 12);
            this.lvwTokens.Name = "lvwTokens";
            this.lvwTokens.Size = new Size(400, 200);
            this.lvwTokens.View = View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 120;
            // 
            // colToken
            // 
            this.colToken.Text = "Token";
            this.colToken.Width = 260;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 225);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(60, 222);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(190, 20);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(256, 220);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(337, 220);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(256, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ApiTokens
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 295);
            this.Controls.AddRange(new Control[] { this.lvwTokens, this.lblName, this.txtName, this.btnAdd, this.btnRemove, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApiTokens";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "API Tokens";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
