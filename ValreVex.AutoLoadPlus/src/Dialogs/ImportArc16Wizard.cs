/*
 * Copies settings from an ArC-16 EEPROM image into an ArcUnit. LoadSettings keeps the unit.
 * Choosing a file with Browse changes the read-only text box, whose handler reads the image and
 * builds three parallel lists: checkbox rows, setting objects and copy actions. The handler reads
 * m_unit.ChannelCount, so LoadSettings must run before a file is chosen. SaveSettings walks the
 * lists together, storing each tick in the setting's Import flag and running its copy action on
 * the unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Arc16;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Dialogs
{
    /// <summary>
    /// Reads an ArC-16 EEPROM image and copies the settings the user ticks into the selected unit.
    /// </summary>
    public class ImportArc16Wizard : Form, IEditorDialog<ArcUnit>, IRequiresChannelEditorRefresh
    {
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private CheckedListBox clbSettings;
        private Button btnOK;
        private Button btnCancel;

        private ArcUnit m_unit;
        /// <summary>
        /// Index i here, in m_copies and in clbSettings always refers to the same setting.
        /// </summary>
        private readonly List<IArc16Setting> m_settings = new List<IArc16Setting>();
        private readonly List<Action<ArcUnit>> m_copies = new List<Action<ArcUnit>>();

        /// <summary>
        /// Creates the wizard.
        /// </summary>
        public ImportArc16Wizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Keeps the unit the image is imported into.
        /// </summary>
        public void LoadSettings(ArcUnit unit, NetworkManager networkManager)
        {
            m_unit = unit;
        }

        /// <summary>
        /// Copies the ticked settings into the unit.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcUnit unit)
        {
            for (int i = 0; i < m_settings.Count; i++)
            {
                // Every row's copy runs whether or not it is ticked; the tick reaches the setting
                // only through its Import flag, set just before.
                m_settings[i].Import = clbSettings.GetItemChecked(i);
                m_copies[i](unit);
            }

            return EditorSaveResult.Default;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "ArC-16 EEPROM images (*.bin)|*.bin|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Lists the settings of the chosen image, every one ticked: site, speech, then each channel the unit
        /// also has.
        /// </summary>
        private void txtFile_TextChanged(object sender, EventArgs e)
        {
            // All three lists are cleared together so their indexes stay aligned.
            clbSettings.Items.Clear();
            m_settings.Clear();
            m_copies.Clear();
            EepromReader reader = new EepromReader(txtFile.Text);

            Arc16.SiteSettings site = new Arc16.SiteSettings(reader);
            AddSetting("Site name: " + site.Name, site, site.CopyTo);
            Arc16.EsiSettings esi = new Arc16.EsiSettings(reader);
            // The unit is passed as ArcPlusUnit, which is null for any other kind of ArcUnit.
            AddSetting("Speech settings", esi, unit => esi.CopyTo(unit as ArcPlusUnit));
            // Only channels both sides have are listed. With 16 in the image and 8 on the unit,
            // channels 0 to 7 give three rows each, so there are 26 rows with the site and speech
            // rows.
            for (int channel = 0; channel < Math.Min(site.NumberOfChannels, m_unit.ChannelCount); channel++)
            {
                Arc16MeterChannel meter = new Arc16MeterChannel(reader, channel);
                AddSetting(meter.ToString(), meter, meter.CopyTo);
                Arc16StatusChannel status = new Arc16StatusChannel(reader, channel);
                AddSetting(status.ToString(), status, status.CopyTo);
                Arc16CommandChannel command = new Arc16CommandChannel(reader, channel);
                AddSetting(command.ToString(), command, command.CopyTo);
            }
        }

        private void AddSetting(string text, IArc16Setting setting, Action<ArcUnit> copy)
        {
            // The first tick comes from the setting's own Import flag.
            clbSettings.Items.Add(text, setting.Import);
            m_settings.Add(setting);
            m_copies.Add(copy);
        }

        /// <summary>
        /// Import closes with OK without any check; the file box is read-only, so only Browse
        /// changes it and starts the read.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.clbSettings = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(12, 15);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "EEPROM image:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(110, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new Size(270, 20);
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
            // clbSettings
            // 
            this.clbSettings.CheckOnClick = true;
            this.clbSettings.Location = new Point(12, 42);
            this.clbSettings.Name = "clbSettings";
            this.clbSettings.Size = new Size(449, 274);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(305, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Import";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(386, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ImportArc16Wizard
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(473, 361);
            this.Controls.AddRange(new Control[] { this.lblFile, this.txtFile, this.btnBrowse, this.clbSettings, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportArc16Wizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import ArC-16 Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
