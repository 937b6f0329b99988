using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ValreVex.AutoLoadPlus.Dialogs;
using ValreVex.AutoLoadPlus.Dialogs.Settings.SnmpTraps;
using ValreVex.AutoLoadPlus.Properties;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// The program's main window: the site tree beside the channel grid, under the main menu and toolbar.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Values that describe a unit rather than configure it, which a configuration file does not carry
        /// into another unit.
        /// </summary>
        private static readonly string[] s_identityNames = { "SerialNumber", "FirmwareVersion", "ChannelCount", "EsiInstalled", "IiuInstalled", "CustomVocabSignature" };

        private readonly NetworkManager m_networkManager = new NetworkManager();
        private MainToolbarHandler m_toolbarHandler;

        /// <summary>
        /// Creates the main window.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            grdHost.MainForm = this;
            m_toolbarHandler = new MainToolbarHandler(this, utmMain);
            m_networkManager.Changed += networkManager_Changed;
            grdHost.LoadSettings(null);
            ToggleToolbar();
        }

        #region Properties

        /// <summary>
        /// The map of SNMP devices to MIB files, for the whole program.
        /// </summary>
        public static SnmpDeviceToMib SnmpDeviceToMib { get; set; }

        /// <summary>
        /// The site tree.
        /// </summary>
        public Controls.Navigator Navigator
        {
            get { return navSites; }
        }

        /// <summary>
        /// The network of sites.
        /// </summary>
        public NetworkManager NetworkManager
        {
            get { return m_networkManager; }
        }

        /// <summary>
        /// The channel grid.
        /// </summary>
        public IChannelEditor ChannelEditor
        {
            get { return grdHost; }
        }

        #endregion

        #region Connections

        /// <summary>
        /// Asks for a site's address and the network password, and connects to the network through it.
        /// </summary>
        public void Connect()
        {
            using (ConnectDialog dialog = new ConnectDialog(m_networkManager.SavedConnections, true))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddSite(() => m_networkManager.Connect(dialog.Host, dialog.Port, dialog.Password));
                }
            }
        }

        /// <summary>
        /// Asks for a site's address and adds it to the network.
        /// </summary>
        public void ShowAddArcPlusDialog()
        {
            using (ConnectDialog dialog = new ConnectDialog(m_networkManager.SavedConnections, false))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddSite(() => m_networkManager.AddSite(dialog.Host, dialog.Port));
                }
            }
        }

        private void AddSite(Func<ArcSite> connect)
        {
            ArcSite site;
            try
            {
                Cursor = Cursors.WaitCursor;
                site = connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            navSites.AddUnit(site.ArcPlus);
            foreach (ArcUnit unit in site.Arc16Units)
            {
                navSites.AddUnit(unit);
            }

            navSites.ExpandAll();
        }

        /// <summary>
        /// Asks for the site letter of an ArC-16 and adds it under the selected site.
        /// </summary>
        public void ShowAddArc16Dialog()
        {
            ArcSite site = navSites.GetSelectedUnit().MySite;
            using (AddArc16Dialog dialog = new AddArc16Dialog(site.Arc16Units.Select(u => u.SiteLetter)))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_networkManager.AddArc16(site, dialog.SiteLetter, dialog.UnitName, 16);
                }
            }
        }

        /// <summary>
        /// Offers to save the pending changes: Yes saves them, No drops them, Cancel keeps them and returns false.
        /// </summary>
        public bool ChangesAreSafe()
        {
            if (!m_networkManager.ChangesPending)
            {
                return true;
            }

            switch (MessageBox.Show(this, "Some sites have changes that are not saved. Save them now?", "AutoLoad Plus", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    Save();
                    return true;
                case DialogResult.No:
                    m_networkManager.DropChanges();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Writes every unit's pending changes to its device.
        /// </summary>
        public void Save()
        {
            m_networkManager.Save();
        }

        /// <summary>
        /// Drops a unit's pending changes and reads it back from its device.
        /// </summary>
        public void Revert(ArcUnit unit)
        {
            unit.ArcData.RejectChanges();
            if (unit.MySite.SiteConnectionState == SiteConnectionState.Connected)
            {
                unit.MySite.Read(unit);
            }

            networkManager_Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks for a new network password and sets it in every connected site.
        /// </summary>
        public void SetNetworkPassword()
        {
            using (NetworkPasswordDialog dialog = new NetworkPasswordDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_networkManager.ChangePassword(dialog.Password);
                }
            }
        }

        #endregion

        #region Files

        /// <summary>
        /// Writes a unit's configuration to a file the user chooses.
        /// </summary>
        public void SaveToFile(ArcUnit unit)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "AutoLoad Plus configuration (*.alp)|*.alp|All files (*.*)|*.*";
                dialog.FileName = unit.ToString();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    new XElement("Unit", unit.ArcData.GetAll().Select(v => new XElement("Value", new XAttribute("Key", v.Key), v.Value)))
                        .Save(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Reads a configuration file the user chooses into a unit, as changes to save; a value the file does not
        /// hold goes back to its default.
        /// </summary>
        public void OpenFromFile(ArcUnit unit)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "AutoLoad Plus configuration (*.alp)|*.alp|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Dictionary<string, string> values = XElement.Load(dialog.FileName).Elements("Value")
                        .ToDictionary(e => (string)e.Attribute("Key"), e => e.Value);
                    unit.ArcData.Load(unit.ArcData.GetAll().Keys.Union(values.Keys).Where(k => !s_identityNames.Contains(k.Split('.')[0]))
                        .ToDictionary(k => k, k => values.ContainsKey(k) ? values[k] : null), true);
                    networkManager_Changed(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// Opens a settings dialog on the selected unit; on OK (or whatever the result, for dialogs that
        /// ignore it) the dialog's settings are written into the unit.
        /// </summary>
        public void ShowSettingsDialog<TDialog, TUnit>()
            where TDialog : Form, IEditorDialog<TUnit>, new()
            where TUnit : ArcUnit
        {
            TUnit unit = navSites.GetSelectedUnit() as TUnit;
            if (unit == null)
            {
                return;
            }

            using (TDialog dialog = new TDialog())
            {
                IHasMinimumVersion versioned = dialog as IHasMinimumVersion;
                if (versioned != null && unit.MySite.ArcPlus.FirmwareVersion < versioned.MinimumVersion)
                {
                    MessageBox.Show(this, string.Format("This feature requires firmware version {0} or newer.", versioned.MinimumVersion), dialog.Text);
                    return;
                }

                dialog.MainForm = this;
                dialog.LoadSettings(unit, m_networkManager);
                if (dialog.ShowDialog(this) == DialogResult.OK || dialog is IIgnoreDialigResult)
                {
                    dialog.SaveSettings(unit);
                    if (dialog is IRequiresChannelEditorRefresh)
                    {
                        grdHost.ReloadSettings();
                    }

                    navSites.UpdateNodes();
                    ToggleToolbar();
                }
            }
        }

        /// <summary>
        /// Lets the user tick the channels of a unit to hide.
        /// </summary>
        public void ShowHideChannelsDialog(ArcPlusUnit unit)
        {
            if (unit == null)
            {
                return;
            }

            using (HideChannelsDialog dialog = new HideChannelsDialog(unit))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    dialog.SaveSettings(unit);
                    networkManager_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Lets the user choose the words a site's name is spoken with.
        /// </summary>
        public void ShowSiteEsiLabelDialog(ArcUnit unit)
        {
            using (EsiPhraseEditor editor = new EsiPhraseEditor(4, "Site Name Speech Label", unit.EsiSiteLabel))
            {
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    unit.EsiSiteLabel = editor.Phrase;
                    networkManager_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Opens the speech editor on the network.
        /// </summary>
        public void SpeechEditor()
        {
            using (ValreVex.AutoLoadPlus.SpeechEditor.SpeechEditorForm editor = new ValreVex.AutoLoadPlus.SpeechEditor.SpeechEditorForm(m_networkManager.Network))
            {
                editor.ShowDialog(this);
            }
        }

        #endregion

        /// <summary>
        /// Enables the tools that fit the selection, the connections and the pending changes.
        /// </summary>
        public void ToggleToolbar()
        {
            m_toolbarHandler.Toggle();
        }

        #region Event Handlers

        private void navSites_SelectionChanged(object sender, EventArgs e)
        {
            grdHost.LoadSettings(navSites.GetSelectedUnit());
            ToggleToolbar();
        }

        private void networkManager_Changed(object sender, EventArgs e)
        {
            navSites.Synchronize(m_networkManager.SiteList.Select(s => s.Unit));
            grdHost.LoadSettings(navSites.GetSelectedUnit());
            ToggleToolbar();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ChangesAreSafe())
            {
                e.Cancel = true;
                return;
            }

            m_networkManager.Disconnect();
            navSites.SaveCategories();
            Settings.Default.Save();
        }

        #endregion
    }
}
