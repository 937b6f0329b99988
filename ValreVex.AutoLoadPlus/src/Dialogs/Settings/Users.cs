/*
 * Shows each of the unit's account slots as a grid row and writes the edited rows back. Permission
 * levels are matched by byte value against three preset permission sets, which appear by name in a
 * combo column. LoadSettings adds rows in UserList order, and SaveSettings finds each user's row
 * by its Index, so the two orders must agree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's user accounts: one row per account slot with user name, password and permission
    /// level (an empty user name frees the slot).
    /// </summary>
    public class Users : Form, IEditorDialog<ArcPlusUnit>
    {
        /// <summary>
        /// Parallel to s_levels: the name at index i stands for the permission set at index i.
        /// </summary>
        private static readonly string[] s_levelNames = { "System", "Operator", "Observer" };

        private static readonly ArcPermissions[] s_levels =
        {
            ArcPermissions.CreateSystemPermissions(), ArcPermissions.CreateOperatorPermissions(), ArcPermissions.CreateObserverPermissions()
        };

        private DataGridView grdUsers;
        private DataGridViewTextBoxColumn colUserName;
        private DataGridViewTextBoxColumn colPassword;
        private DataGridViewComboBoxColumn colPermissions;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public Users()
        {
            InitializeComponent();
            colPermissions.Items.AddRange(s_levelNames);
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Shows every account slot of the unit.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            colUserName.MaxInputLength = User.GetMaxUsernameLength(unit.FirmwareVersion);
            foreach (User user in unit.UserList)
            {
                // A byte that equals no preset gives -1 and a blank cell. For example, the
                // operator preset's byte gives 1 and shows "Operator".
                int level = Array.FindIndex(s_levels, p => p.ByteValue == user.Permissions);
                grdUsers.Rows.Add(user.UserName, user.Password, level < 0 ? null : s_levelNames[level]);
            }
        }

        /// <summary>
        /// Writes every row into its account slot (a row without a level keeps the slot's permissions).
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (User user in unit.UserList)
            {
                DataGridViewRow row = grdUsers.Rows[user.Index];
                // A blank cell holds null, which IndexOf reports as -1, so the slot keeps its
                // current permissions.
                int level = Array.IndexOf(s_levelNames, row.Cells[colPermissions.Index].Value);
                // Cleared cells read as null and are stored as empty strings.
                user.UserName = (string)row.Cells[colUserName.Index].Value ?? string.Empty;
                user.Password = (string)row.Cells[colPassword.Index].Value ?? string.Empty;
                user.Permissions = level < 0 ? user.Permissions : s_levels[level].ByteValue;
            }

            return EditorSaveResult.Default;
        }

        private void InitializeComponent()
        {
            this.grdUsers = new DataGridView();
            this.colUserName = new DataGridViewTextBoxColumn();
            this.colPassword = new DataGridViewTextBoxColumn();
            this.colPermissions = new DataGridViewComboBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // grdUsers
            // 
            this.grdUsers.AllowUserToAddRows = false;
            this.grdUsers.AllowUserToDeleteRows = false;
            this.grdUsers.Columns.AddRange(new DataGridViewColumn[] { this.colUserName, this.colPassword, this.colPermissions });
            this.grdUsers.Location = new Point(12, 12);
            this.grdUsers.Name = "grdUsers";
            this.grdUsers.Size = new Size(400, 300);
            // 
            // colUserName
            // 
            this.colUserName.HeaderText = "User name";
            this.colUserName.Name = "colUserName";
            this.colUserName.Width = 120;
            // 
            // colPassword
            // 
            this.colPassword.HeaderText = "Password";
            this.colPassword.Name = "colPassword";
            this.colPassword.Width = 120;
            // 
            // colPermissions
            // 
            this.colPermissions.HeaderText = "Permission level";
            this.colPermissions.Name = "colPermissions";
            this.colPermissions.Width = 100;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(256, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // Users
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 357);
            this.Controls.AddRange(new Control[] { this.grdUsers, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Users";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Users";
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
