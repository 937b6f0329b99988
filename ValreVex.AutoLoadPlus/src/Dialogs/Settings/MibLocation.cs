/*
 * Lets the user choose between the default MIB folder and a folder of their own, and stores the
 * choice. The constructor fills the controls from the saved settings and from the active MIB
 * folder. btnOK has no DialogResult of its own, so btnOK_Click can keep the dialog open when the
 * chosen folder does not exist. Otherwise it saves the choice and the folder to the settings and
 * sets the active MIB folder in Paths.UserFolders.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Chooses the MIB folder: the default one, or a folder of the user's. OK writes the choice to the
    /// settings (MibLocation holds the folder either way) and makes it the active MIB folder.
    /// </summary>
    public class MibLocation : Form
    {
        private RadioButton rdoDefault;
        private RadioButton rdoFolder;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public MibLocation()
        {
            InitializeComponent();
            // Setting rdoFolder to true raises CheckedChanged, which enables the text box and
            // Browse button; with the default choice they stay disabled as InitializeComponent
            // left them.
            rdoDefault.Checked = Properties.Settings.Default.UseDefaultMibLocation;
            rdoFolder.Checked = !Properties.Settings.Default.UseDefaultMibLocation;
            txtFolder.Text = Paths.UserFolders[AutoLoadUserFolder.Mibs];
        }

        private void rdoFolder_CheckedChanged(object sender, EventArgs e)
        {
            // The text box and Browse button are enabled only while the custom-folder option is
            // checked.
            txtFolder.Enabled = btnBrowse.Enabled = rdoFolder.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The browser opens at the folder currently typed.
                dialog.SelectedPath = txtFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A missing custom folder only shows a message, and the dialog stays open because
            // DialogResult is not set.
            if (rdoFolder.Checked && !Directory.Exists(txtFolder.Text))
            {
                MessageBox.Show(this, "The folder " + txtFolder.Text + " does not exist.", Text);
                return;
            }

            Properties.Settings.Default.UseDefaultMibLocation = rdoDefault.Checked;
            // With the default option, MibLocation is set to the default folder path, so it holds
            // a usable folder in both cases.
            Properties.Settings.Default.MibLocation = rdoDefault.Checked ? Paths.UserFolders[AutoLoadUserFolder.DefaultMibs] : txtFolder.Text;
            // This makes the chosen folder the active MIB folder.
            Paths.UserFolders[AutoLoadUserFolder.Mibs] = Properties.Settings.Default.MibLocation;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.rdoDefault = new RadioButton();
            this.rdoFolder = new RadioButton();
            this.txtFolder = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // rdoDefault
            // 
            this.rdoDefault.AutoSize = true;
            this.rdoDefault.Location = new Point(12, 12);
            this.rdoDefault.Name = "rdoDefault";
            this.rdoDefault.Text = "Use the default MIB folder";
            // 
            // rdoFolder
            // 
            this.rdoFolder.AutoSize = true;
            this.rdoFolder.Location = new Point(12, 38);
            this.rdoFolder.Name = "rdoFolder";
            this.rdoFolder.Text = "Use this folder:";
            this.rdoFolder.CheckedChanged += new EventHandler(this.rdoFolder_CheckedChanged);
            // 
            // txtFolder
            // 
            this.txtFolder.Enabled = false;
            this.txtFolder.Location = new Point(30, 62);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(330, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new Point(366, 60);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(30, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(240, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(321, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // MibLocation
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(408, 135);
            this.Controls.AddRange(new Control[] { this.rdoDefault, this.rdoFolder, this.txtFolder, this.btnBrowse, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MibLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MIB Location";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
