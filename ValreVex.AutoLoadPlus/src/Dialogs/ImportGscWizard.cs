/*
 * Imports a GSC archive into an ArcUnit. LoadSettings keeps the unit and bounds the start channel
 * by its channel count. Choosing a file reads the archive, shows how many channels, users and
 * phone lists it holds, and narrows the start channel so the largest channel group fits. It keeps
 * the archive only once all that succeeds. SaveSettings trims labels for the unit's firmware,
 * gathers the site name, channels, users and phone lists into an Importer, then imports them from
 * the chosen start channel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Gsc;
using ValreVex.RemoteControls.ArcPlus;
using GscFiles = ValreVex.RemoteControls.Gsc.Configuration;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Reads a GSC archive and imports its site name, channels, phone lists and users into the selected
    /// unit, with the options the archive does not hold.
    /// </summary>
    public class ImportGscWizard : Form, IEditorDialog<ArcUnit>, IRequiresChannelEditorRefresh
    {
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Label lblContents;
        private Label lblDecimalPlaces;
        private ComboBox cboDecimalPlaces;
        private CheckBox chkLowIsOff;
        private CheckBox chkRelayAIsLower;
        private Label lblStartChannel;
        private NumericUpDown nudStartChannel;
        private Button btnOK;
        private Button btnCancel;

        private ArcUnit m_unit;
        /// <summary>
        /// Null until a file has been read without error; SaveSettings imports nothing while it is
        /// null.
        /// </summary>
        private GscFiles.SetFileCollection m_archive;

        /// <summary>
        /// Creates the wizard.
        /// </summary>
        public ImportGscWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Keeps the unit the archive is imported into.
        /// </summary>
        public void LoadSettings(ArcUnit unit, NetworkManager networkManager)
        {
            m_unit = unit;
            // Math.Max keeps Maximum at least the Minimum of 1, even for a unit with no channels.
            nudStartChannel.Maximum = Math.Max(1, unit.ChannelCount);
        }

        /// <summary>
        /// Trims the archive's labels to what the unit's firmware takes and imports it from the starting channel.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcUnit unit)
        {
            if (m_archive == null)
            {
                return EditorSaveResult.Default;
            }

            // Labels are trimmed for the firmware of the unit's site before any file is read into
            // the importer.
            LabelTrimmer.Trim(m_archive, unit.MySite.ArcPlus.FirmwareVersion);
            Importer importer = new Importer();
            // Set files of any other type are skipped.
            foreach (GscFiles.SetFile file in m_archive)
            {
                if (file is GscFiles.SiteUnitName site)
                {
                    importer.SiteName = site.SiteName;
                }
                else if (file is GscFiles.Meters meters)
                {
                    for (int i = 0; i < meters.Channels.Count; i++)
                    {
                        // i is the position within this file's list. The combo box rows are "0" to
                        // "4", so the selected index is the number of decimal places.
                        importer.MeterChannels.Add(new ImportableMeterChannel(i, meters.Channels[i], cboDecimalPlaces.SelectedIndex));
                    }
                }
                else if (file is GscFiles.Status status)
                {
                    for (int i = 0; i < status.Channels.Count; i++)
                    {
                        importer.StatusChannels.Add(new ImportableStatusChannel(i, status.Channels[i], chkLowIsOff.Checked));
                    }
                }
                else if (file is GscFiles.Commands commands)
                {
                    for (int i = 0; i < commands.Channels.Count; i++)
                    {
                        importer.CommandChannels.Add(new ImportableCommandChannel(i, commands.Channels[i], chkRelayAIsLower.Checked));
                    }
                }
                else if (file is GscFiles.Users users)
                {
                    foreach (GscFiles.GscUser user in users.GscUsers)
                    {
                        importer.Users.Add(user);
                    }
                }
                else if (file is GscFiles.PhoneLists phoneLists)
                {
                    foreach (var numbers in phoneLists.Lists)
                    {
                        importer.PhoneNumbers.Add(numbers);
                    }
                }
            }

            // The box counts from 1 and the importer from 0, so start channel 3 becomes 2.
            importer.ImportTo(unit, (int)nudStartChannel.Value - 1);
            return EditorSaveResult.Default;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "GSC archives (*.xml)|*.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Reads the chosen archive, shows what it holds, and keeps its channels on the unit from the starting
        /// channel.
        /// </summary>
        private void txtFile_TextChanged(object sender, EventArgs e)
        {
            // Cleared first, so when reading the new file throws, the earlier archive is not
            // imported.
            m_archive = null;
            GscFiles.SetFileCollection archive = new GscFiles.SetFileCollection(txtFile.Text);
            // Each count sums over every file of its type in the archive.
            int meters = archive.OfType<GscFiles.Meters>().Sum(f => f.Channels.Count);
            int status = archive.OfType<GscFiles.Status>().Sum(f => f.Channels.Count);
            int commands = archive.OfType<GscFiles.Commands>().Sum(f => f.Channels.Count);
            lblContents.Text = string.Format("{0} meter, {1} status and {2} command channels, {3} users, {4} phone lists",
                meters, status, commands, archive.OfType<GscFiles.Users>().Sum(f => f.GscUsers.Count), archive.OfType<GscFiles.PhoneLists>().Sum(f => f.Lists.Count));
            // A unit with 16 channels and a largest group of 10 gives 16 - 10 + 1 = 7, so channels
            // 7 to 16 hold the 10. A group bigger than the unit still leaves 1. Lowering Maximum
            // below Value makes NumericUpDown pull Value down to it.
            nudStartChannel.Maximum = Math.Max(1, m_unit.ChannelCount - Math.Max(meters, Math.Max(status, commands)) + 1);
            m_archive = archive;
        }

        /// <summary>
        /// Decimal places start at 0, low-is-off starts ticked, and the start channel cannot go
        /// below 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.lblContents = new Label();
            this.lblDecimalPlaces = new Label();
            this.cboDecimalPlaces = new ComboBox();
            this.chkLowIsOff = new CheckBox();
            this.chkRelayAIsLower = new CheckBox();
            this.lblStartChannel = new Label();
            this.nudStartChannel = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(12, 15);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "GSC archive:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(130, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new Size(250, 20);
            this.txtFile.TextChanged += new EventHandler(this.txtFile_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(386, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.Location = new Point(12, 42);
            this.lblContents.Name = "lblContents";
            // 
            // lblDecimalPlaces
            // 
            this.lblDecimalPlaces.AutoSize = true;
            this.lblDecimalPlaces.Location = new Point(12, 71);
            this.lblDecimalPlaces.Name = "lblDecimalPlaces";
            this.lblDecimalPlaces.Text = "Meter decimal places:";
            // 
            // cboDecimalPlaces
            // 
            this.cboDecimalPlaces.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDecimalPlaces.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
            this.cboDecimalPlaces.Location = new Point(200, 68);
            this.cboDecimalPlaces.Name = "cboDecimalPlaces";
            this.cboDecimalPlaces.SelectedIndex = 0;
            this.cboDecimalPlaces.Size = new Size(60, 21);
            // 
            // chkLowIsOff
            // 
            this.chkLowIsOff.AutoSize = true;
            this.chkLowIsOff.Checked = true;
            this.chkLowIsOff.Location = new Point(12, 97);
            this.chkLowIsOff.Name = "chkLowIsOff";
            this.chkLowIsOff.Text = "A low status input (condition A) is off";
            // 
            // chkRelayAIsLower
            // 
            this.chkRelayAIsLower.AutoSize = true;
            this.chkRelayAIsLower.Location = new Point(12, 122);
            this.chkRelayAIsLower.Name = "chkRelayAIsLower";
            this.chkRelayAIsLower.Text = "Command relay A is Lower";
            // 
            // lblStartChannel
            // 
            this.lblStartChannel.AutoSize = true;
            this.lblStartChannel.Location = new Point(12, 151);
            this.lblStartChannel.Name = "lblStartChannel";
            this.lblStartChannel.Text = "Import to channels from:";
            // 
            // nudStartChannel
            // 
            this.nudStartChannel.Location = new Point(200, 149);
            this.nudStartChannel.Minimum = 1;
            this.nudStartChannel.Name = "nudStartChannel";
            this.nudStartChannel.Size = new Size(60, 20);
            this.nudStartChannel.Value = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(305, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Import";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(386, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ImportGscWizard
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(473, 220);
            this.Controls.AddRange(new Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.lblContents, this.lblDecimalPlaces, this.cboDecimalPlaces, this.chkLowIsOff, this.chkRelayAIsLower, this.lblStartChannel, this.nudStartChannel, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportGscWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import GSC Archive";
            ((System.ComponentModel.ISupportInitialize)(this.nudStartChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
