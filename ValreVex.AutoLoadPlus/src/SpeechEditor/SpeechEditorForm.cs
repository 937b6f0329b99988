/*
 * Runs a dialog for editing a speech vocabulary project that lives in AppSettings.currentProject,
 * and for moving that project to and from the sites of a remote-control network. The grid never
 * shows the project's vocabulary directly: after every open, download, edit or filter change,
 * updateGrid rebuilds a filtered list and binds it. Download and upload both pick a site in
 * ArcPlusSelectDlg and run a SpeechDownload or SpeechUpload under a ProgressDialog. The
 * right-click menu works on the cell that dgvWords_CellMouseDown records. A Rename is finished in
 * dgvWords_CellEndEdit, which relies on origName having been set by the menu handler first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.SpeechEditor.Configuration;
using ValreVex.AutoLoadPlus.SpeechEditor.Models;
using ValreVex.AutoLoadPlus.SpeechEditor.Helpers;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.Core;
using SystemColors = System.Drawing.SystemColors;
using System.ComponentModel.Design;
using ValreVex.RemoteControls.ObjectModel;
using System.Collections.Concurrent;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    public class SpeechEditorForm : Form
    {
        
        /// <summary>
        /// Set only by a right click on a real cell, and read by cms_ItemClicked to find the cell
        /// the menu acts on.
        /// </summary>
        int clickedRow;
        int clickedCol;
        /// <summary>
        /// The cell text before a Rename starts, so dgvWords_CellEndEdit can tell whether it
        /// changed and restore it if the rename fails.
        /// </summary>
        string origName;

        BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// Its item texts come from the cmsEntries names, and cms_ItemClicked switches on that
        /// text, so the enum names and the case labels must stay identical.
        /// </summary>
        ContextMenuStrip cms = new ContextMenuStrip();
        private enum cmsEntries
        {
            Rename,
            Update,
            Delete
        }

        /// <summary>
        /// The site last downloaded from; SaveSettings uploads to it, and does nothing remote while
        /// it is still null.
        /// </summary>
        private ArcSite m_site;
        private bool m_SaveToAll;
        /// <summary>
        /// The network's site list, offered in the download and upload pickers; it stays null when
        /// the form gets no network.
        /// </summary>
        private ThreadSafeCollection<IRemoteControlSite>  m_Sites;

        private IContainer components;
        private DataGridView dgvWords;
        private CheckBox chkShowSystemPhrases;
        private CheckBox chkShowCustomPhrases;
        private Label label1;
        private TextBox txtFilterBox;
        private Button btnUpload;
        private Button btnCancel;
        private Button button2;
        private Button button3;
        private Button btnSaveAs;
        private Button btnOpen;
        private Button btnDownload;

        /// <summary>
        /// Starts with an empty project and a hidden grid. Only Download can be enabled at first;
        /// the other buttons are enabled after a successful open or a download.
        /// </summary>
        public SpeechEditorForm( ArcPlusNetwork Network )        
        {
            this.InitializeComponent();

            if (Network != null)
                m_Sites = Network.Sites;

            
            // Downloading needs a site list, so the button works only when a network was supplied.
            btnDownload.Enabled = (Network != null);
            btnUpload.Enabled = false;
            btnSaveAs.Enabled = false;
            button3.Enabled = false;

            foreach (cmsEntries entry in Helper.GetValues<cmsEntries>())
                cms.Items.Add(entry.ToString());

            cms.ItemClicked += cms_ItemClicked;

            // A single text column; because it is the only column, every cell the menu or the edit
            // handlers touch is a DataGridViewTextBoxCell.
            DataGridViewColumn col;
            col = new DataGridViewTextBoxColumn();
            col.Name = "English";
            col.HeaderText = "English";
            col.DataPropertyName = "Phrases";
            dgvWords.Columns.Clear();
            dgvWords.Columns.Add(col);
            dgvWords.Visible = false;
            dgvWords.ContextMenuStrip = cms;

            dgvWords.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Mono's grid also starts an edit on a click of the selected cell, so the grid stays read-only
            // except while Rename edits.
            dgvWords.ReadOnly = true;
            dgvWords.AllowUserToAddRows = false;
            dgvWords.AllowUserToDeleteRows = false;

            // Replaces any shared project with a blank one, so handlers that run before an open
            // work on an empty project rather than a stale one.
            AppSettings.currentProject = new Models.Project();
            
            // btnUpload_Click later writes "<serial digits>.bin" into this folder, so it must
            // exist.
            if (!Directory.Exists(Paths.UserFolders[AutoLoadUserFolder.Vocab]))
                Directory.CreateDirectory(Paths.UserFolders[AutoLoadUserFolder.Vocab]);
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// Opens into a new Project object and installs it only when Open succeeds, so a cancelled
        /// or failed open leaves the current project as it was.
        /// </summary>
        public void OpenProject()
        {
            Models.Project newProject = new Models.Project();
            if (newProject.Open())
            {
                AppSettings.currentProject = newProject;
                AppSettings.currentProjectFolder = newProject.folderPath;
                dgvWords.DataSource = newProject.vocabulary;
                dgvWords.Visible = true;
                updateGrid();
            }
        }

        /// <summary>
        /// Saves the project into its own folder, cleans the data file from the index and word
        /// lists, then uploads that folder to m_site. Any exception in these steps is shown in a
        /// message box instead of being thrown.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                AppSettings.currentProject.SaveAs(AppSettings.currentProject.folderPath, false);
                AppSettings.currentProject.data.Clean(AppSettings.currentProject.customSpeechDataFileName, AppSettings.currentProject.index, AppSettings.currentProject.words);                               
                UploadCustomVocabularyToSite(AppSettings.currentProject.folderPath, this.m_site);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to write the data file");
            }
        }

        /// <summary>
        /// Returns true only when a site is given and the progress dialog ends with OK; a null site
        /// returns false without showing anything.
        /// </summary>
        private bool UploadCustomVocabularyToSite(string Path, ArcSite site)
        {
            if (site != null)
            {
                SpeechUpload upload = new SpeechUpload(Path, site);
                using (ProgressDialog dialog = new ProgressDialog("Uploading Custom Vocabulary", upload))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                        return true;
                }
            }

            return false;
        }

        private void dgvWords_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Header clicks report a negative row or column. Without this guard, indexing Rows
                // or Cells would throw; dgvWords_MouseDown disables the menu for them.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

                clickedRow = e.RowIndex;
                clickedCol = e.ColumnIndex;
                DataGridViewCell selectedCell = this.dgvWords.Rows[clickedRow].Cells[clickedCol];
                // The menu is enabled only for words the project does not count as system words,
                // so system phrases cannot be renamed, updated or deleted from here.
                this.cms.Enabled = (!AppSettings.currentProject.IsSystemWord((string)selectedCell.Value));
            }
        }

        private void dgvWords_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click off the cells (a header or the empty area) picks no word, so the menu
            // opens disabled instead of acting on the word picked before.
            if (e.Button == MouseButtons.Right && this.dgvWords.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                this.cms.Enabled = false;
        }

        /// <summary>
        /// Rename returns early because the change is saved in dgvWords_CellEndEdit. Update and
        /// Delete save the project and rebuild the grid here. Delete removes the word of every
        /// selected cell, not just the one that was right-clicked.
        /// </summary>
        private void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DataGridViewCell selectedCell = dgvWords.Rows[clickedRow].Cells[clickedCol];
            string item = e.ClickedItem.ToString();

            switch (item)
            {
                case "Rename":
                    origName = (string)selectedCell.Value;
                    this.dgvWords.CurrentCell = selectedCell;
                    // The read-only lock is lifted only for this edit; dgvWords_CellEndEdit puts
                    // it back first thing.
                    this.dgvWords.ReadOnly = false;
                    this.dgvWords.BeginEdit(true);
                    return;
                case "Update":
                    AppSettings.currentProject.Update((string)selectedCell.Value);
                    break;
                case "Delete":
                    foreach (DataGridViewTextBoxCell cell in this.dgvWords.SelectedCells)
                        AppSettings.currentProject.Delete((string)cell.Value);
                    break;
                default:
                    break;
            }

            AppSettings.currentProject.Save();
            updateGrid();
        }
     
        /// <summary>
        /// The rename goes to the project only when the text changed. For example, origName "alarm"
        /// edited to "alarm" returns at once, while "alarm1" calls Rename with the column index. If
        /// Rename throws, the message is shown and the cell gets the old text back.
        /// </summary>
        private void dgvWords_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvWords.ReadOnly = true;
            DataGridViewCell selectedCell = dgvWords.Rows[e.RowIndex].Cells[e.ColumnIndex];
            try
            {
                if (origName.CompareTo((string)selectedCell.Value) == 0)
                {
                    selectedCell.Value = origName; return;
                }
                AppSettings.currentProject.Rename(e.ColumnIndex, origName, (string)selectedCell.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid rename: " + ex.Message);
                selectedCell.Value = origName;
            }
        }

        /// <summary>
        /// Negative indices mean a header was double-clicked, so there is no word to play.
        /// </summary>
        private void dgvWords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            if (e.RowIndex < 0) return;

            DataGridViewCell selectedCell = dgvWords.Rows[e.RowIndex].Cells[e.ColumnIndex];
            AppSettings.currentProject.Play(e.ColumnIndex, (string)selectedCell.Value);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Keeps entries with Index up to 1023 when system phrases are shown and entries above 1023
        /// when custom phrases are shown, then keeps those whose text starts with the filter,
        /// ignoring case. For example, index 1024 "Alarm" with the custom box checked and filter
        /// "al" is kept. An empty filter keeps every entry. DataSource is cleared first so the new
        /// list is bound again.
        /// </summary>
        private void updateGrid()
        {
            dgvWords.DataSource = null;

            List<Vocab> words = new List<Vocab>();

            foreach (Vocab entry in AppSettings.currentProject.vocabulary)
            {
                if (((entry.Index <= 1023) && (chkShowSystemPhrases.Checked)) || ((entry.Index > 1023) && (this.chkShowCustomPhrases.Checked)))
                {
                    if (entry.Text.StartsWith(txtFilterBox.Text, StringComparison.CurrentCultureIgnoreCase))
                        words.Add(entry);
                }
            }

            dgvWords.DataSource = words;
        }

        /// <summary>
        /// Reads one XML speech file and writes it to a second chosen file; nothing is written if
        /// the read fails or either dialog is cancelled.
        /// </summary>
        private void speechRoundTrip()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "xml files (*.xml)|*.xml";
            dlg.FilterIndex = 1;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Speech speech = new Speech();

                if (speech.Read(dlg.FileName))
                {
                    SaveFileDialog sdlg = new SaveFileDialog();

                    sdlg.Filter = "xml files (*.xml)|*.xml";
                    sdlg.FilterIndex = 1;

                    if (sdlg.ShowDialog() == DialogResult.OK)
                        speech.Write(sdlg.FileName);
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            updateGrid();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            updateGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Also cleans up the project's temporary files when the form is closed this way.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            AppSettings.currentProject.CleanUpTempFiles();
        }

        /// <summary>
        /// The grid is rebuilt only when Add reports that it added something.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (AppSettings.currentProject.Add())
            {
                updateGrid();
            }
        }

        private void txtFilterBox_TextChanged(object sender, EventArgs e)
        {
            updateGrid();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SpeechEditorHelp form = new SpeechEditorHelp();
            form.ShowDialog();
        }


        /// <summary>
        /// m_site is recorded before the download starts, so SaveSettings targets this site even if
        /// the download is cancelled. If the downloaded folder does not open, the shared project
        /// becomes a blank one and the grid rebuilds to empty.
        /// </summary>
        internal void DownloadCustomSpeech( ArcUnit arcUnit )        
        {
            this.m_site = arcUnit.MySite;

            SpeechDownload download = new SpeechDownload(arcUnit.MySite);
            using (ProgressDialog dialog = new ProgressDialog("Downloading Custom Vocabulary", download))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Models.Project newProject = new Models.Project();
                    if (newProject.Open(download.SelectedPath))
                    {
                        AppSettings.currentProject = newProject;
                        AppSettings.currentProjectFolder = newProject.folderPath;
                        dgvWords.DataSource = newProject.vocabulary;
                        dgvWords.Visible = true;
                        updateGrid();
                        this.btnUpload.Enabled = true;
                    }
                    else
                    {
                        AppSettings.currentProject = new Models.Project();
                        dgvWords.DataSource = newProject.vocabulary;
                        dgvWords.Visible = true;
                        updateGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Cleans the data file from the current index and word lists before the no-argument
        /// SaveAs; failures are shown, not thrown.
        /// </summary>
        private void btnSaveAsClick( object sender, EventArgs e )
        {
            try
            {
                AppSettings.currentProject.data.Clean(AppSettings.currentProject.customSpeechDataFileName, 
                                                      AppSettings.currentProject.index, 
                                                      AppSettings.currentProject.words );
                AppSettings.currentProject.SaveAs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to write the data file");
            }
        }

        /// <summary>
        /// Unlike OpenProject, this opens into the existing project object. The edit buttons are
        /// enabled only when Open succeeds.
        /// </summary>
        private void btnOpenClick( object sender, EventArgs e )        
        {
            if (AppSettings.currentProject.Open())
            {
                dgvWords.DataSource = AppSettings.currentProject.vocabulary;
                dgvWords.Visible = true;
                updateGrid();
                this.btnUpload.Enabled = true;
                this.btnSaveAs.Enabled = true;
                this.button3.Enabled = true;
            }
        }

        /// <summary>
        /// The edit buttons are enabled once a site is chosen, whatever the outcome of the
        /// download.
        /// </summary>
        private void btnDownload_Click_1(object sender, EventArgs e)
        {
            using (ArcPlusSelectDlg dbx = new ArcPlusSelectDlg())
            {
                dbx.LoadArcPlusList(m_Sites);

                if (dbx.ShowDialog() == DialogResult.OK)
                {
                    DownloadCustomSpeech(dbx.SelectedSite.ArcPlus);
                    this.btnUpload.Enabled = true;
                    this.btnSaveAs.Enabled = true;
                    this.button3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The packed file is named from the chosen site's serial digits, for example "1234.bin" in
        /// the vocab folder. A first SaveAs that returns false means nothing is loaded, so nothing
        /// is uploaded.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            using (ArcPlusSelectDlg dbx = new ArcPlusSelectDlg())
            {
                dbx.LoadArcPlusList(m_Sites);

                if (dbx.ShowDialog() == DialogResult.OK)
                {
                    string path = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], dbx.SelectedSite.ArcPlus.SerialNumberDigits + ".bin");
                    if (!AppSettings.currentProject.SaveAs(path, true))
                    {
                        MessageBox.Show("No speech file is loaded.", "Empty Speech File");
                        return;
                    }

                    try
                    {
                        // The order matters. The data is cleaned and packed again, the combined file is
                        // unpacked and reopened, and then that project's folder is uploaded. The upload
                        // therefore sends what was just packed, not the in-memory state.
                        AppSettings.currentProject.data.Clean(AppSettings.currentProject.customSpeechDataFileName, AppSettings.currentProject.index, AppSettings.currentProject.words);
                        AppSettings.currentProject.SaveAs(path, true);

                        string unpackedPath = CombinedSpeechFile.Open(path);
                        AppSettings.currentProject.Open(unpackedPath);
                        UploadCustomVocabularyToSite(AppSettings.currentProject.folderPath, dbx.SelectedSite);
                        // Writes the reopened project back to the same .bin file after the upload.
                        AppSettings.currentProject.SaveAs(path, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Unable to write the data file");
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. The custom phrases box starts
        /// checked and the system box unchecked, so at first only entries above index 1023 are
        /// listed. btnCancel is the form's CancelButton, so Escape closes the form through it.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeechEditorForm));
            this.dgvWords = new DataGridView();
            this.chkShowSystemPhrases = new CheckBox();
            this.chkShowCustomPhrases = new CheckBox();
            this.label1 = new Label();
            this.txtFilterBox = new TextBox();
            this.btnUpload = new Button();
            this.btnCancel = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.btnSaveAs = new Button();
            this.btnOpen = new Button();
            this.btnDownload = new Button();
            ((ISupportInitialize)this.dgvWords).BeginInit();
            this.SuspendLayout();

            // dgvWords
            alternatingRowStyle.BackColor = Color.FromArgb(128, 255, 255);
            this.dgvWords.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvWords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvWords.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvWords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvWords.DefaultCellStyle = cellStyle;
            this.dgvWords.Location = new Point(12, 63);
            this.dgvWords.Name = "dgvWords";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvWords.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvWords.Size = new Size(435, 257);
            this.dgvWords.TabIndex = 1;
            this.dgvWords.CellDoubleClick += dgvWords_CellDoubleClick;
            this.dgvWords.CellEndEdit += dgvWords_CellEndEdit;
            this.dgvWords.CellMouseDown += dgvWords_CellMouseDown;
            this.dgvWords.MouseDown += dgvWords_MouseDown;

            // chkShowSystemPhrases
            this.chkShowSystemPhrases.AutoSize = true;
            this.chkShowSystemPhrases.Location = new Point(12, 12);
            this.chkShowSystemPhrases.Name = "chkShowSystemPhrases";
            this.chkShowSystemPhrases.Size = new Size(183, 17);
            this.chkShowSystemPhrases.TabIndex = 2;
            this.chkShowSystemPhrases.Text = "Show System Phrases (read-only)";
            this.chkShowSystemPhrases.UseVisualStyleBackColor = true;
            this.chkShowSystemPhrases.CheckedChanged += checkBox1_CheckedChanged;

            // chkShowCustomPhrases
            this.chkShowCustomPhrases.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkShowCustomPhrases.AutoSize = true;
            this.chkShowCustomPhrases.Checked = true;
            this.chkShowCustomPhrases.CheckState = CheckState.Checked;
            this.chkShowCustomPhrases.Location = new Point(315, 12);
            this.chkShowCustomPhrases.Name = "chkShowCustomPhrases";
            this.chkShowCustomPhrases.Size = new Size(132, 17);
            this.chkShowCustomPhrases.TabIndex = 3;
            this.chkShowCustomPhrases.Text = "Show Custom Phrases";
            this.chkShowCustomPhrases.UseVisualStyleBackColor = true;
            this.chkShowCustomPhrases.CheckedChanged += checkBox2_CheckedChanged;

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Search:";

            // txtFilterBox
            this.txtFilterBox.Location = new Point(62, 37);
            this.txtFilterBox.Name = "txtFilterBox";
            this.txtFilterBox.Size = new Size(133, 20);
            this.txtFilterBox.TabIndex = 5;
            this.txtFilterBox.TextChanged += txtFilterBox_TextChanged;

            // btnUpload
            this.btnUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUpload.Location = new Point(129, 326);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(75, 36);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += btnUpload_Click;

            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(372, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 36);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += button1_Click;

            // button2
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button2.Location = new Point(12, 339);
            this.button2.Name = "button2";
            this.button2.Size = new Size(22, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "?";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += button2_Click;

            // button3
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button3.Location = new Point(372, 34);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 9;
            this.button3.Text = "Add...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += button3_Click;

            // btnSaveAs
            this.btnSaveAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveAs.Location = new Point(291, 326);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new Size(75, 36);
            this.btnSaveAs.TabIndex = 10;
            this.btnSaveAs.Text = "Save...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += btnSaveAsClick;

            // btnOpen
            this.btnOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOpen.Location = new Point(210, 326);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(75, 36);
            this.btnOpen.TabIndex = 11;
            this.btnOpen.Text = "Open...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += btnOpenClick;

            // btnDownload
            this.btnDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDownload.Location = new Point(48, 326);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(75, 36);
            this.btnDownload.TabIndex = 12;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += btnDownload_Click_1;

            // SpeechEditorForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(459, 374);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.txtFilterBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkShowCustomPhrases);
            this.Controls.Add(this.chkShowSystemPhrases);
            this.Controls.Add(this.dgvWords);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "SpeechEditorForm";
            this.Text = "Speech Editor";
            ((ISupportInitialize)this.dgvWords).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
