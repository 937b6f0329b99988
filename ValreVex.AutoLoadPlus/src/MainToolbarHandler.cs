using ValreVex.AutoLoadPlus.Dialogs;
using ValreVex.AutoLoadPlus.Dialogs.Settings;
using ValreVex.AutoLoadPlus.Macros;
using ValreVex.AutoLoadPlus.Properties;
using ValreVex.Core.UI.Toolbars;
using ValreVex.RemoteControls.ArcPlus;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// A toolbar handler implementation for the main form. This class is responsible for toggling and
    /// responding to the toolbars and buttons associated with the main program interface. 
    /// </summary>
    internal sealed class MainToolbarHandler : ToolBarHandlerBase<MainForm>
    {
        /// <summary>
        /// Creates a new toolbar handler for this form.
        /// </summary>
        /// <param name="myForm">this form.</param>
        /// <param name="myToolBar">the toolbar manager for this form.</param>
        public MainToolbarHandler(MainForm myForm, UltraToolbarsManager myToolBar) : base(myForm, myToolBar) { }

        /// <summary>
        /// Toggles the state of the tools depending on the context sensitive state of the application.
        /// </summary>
        public override void Toggle()
        {
            // ArC-1000 specific tools
            bool isArc1000 = MyForm.Navigator.SelectedArcPlusVersion < new Version("5.0.0.0");

            // File menu
            MyToolBar.Tools["OpenFromFile"].SharedProps.Enabled = MyForm.Navigator.AnySiteSelected;
            // Import and file tools need a site to act on, because their handlers pass the
            // selected unit along.
            MyToolBar.Tools["ImportArc16"].SharedProps.Enabled = MyForm.Navigator.AnySiteSelected;
            MyToolBar.Tools["ImportGsc"].SharedProps.Enabled = MyForm.Navigator.AnySiteSelected;
            // Save depends only on pending changes, not on the selection. Any unsaved edit on the
            // network can be saved from anywhere.
            MyToolBar.Tools["Save"].SharedProps.Enabled = MyForm.NetworkManager.ChangesPending;
            MyToolBar.Tools["SaveToFile"].SharedProps.Enabled = MyForm.Navigator.AnySiteSelected;
            // Revert needs both a selected site and pending changes. With no changes there is
            // nothing to go back to.
            MyToolBar.Tools["Revert"].SharedProps.Enabled = MyForm.Navigator.AnySiteSelected && MyForm.NetworkManager.ChangesPending;

            // Network Menu
            MyToolBar.Tools["Connect"].SharedProps.Enabled = MyForm.NetworkManager.CanConnect;
            // Connect, reconnect and disconnect follow the network manager's own state flags, so
            // they are independent of the tree selection.
            MyToolBar.Tools["Reconnect"].SharedProps.Enabled = MyForm.NetworkManager.CanReconnect;
            MyToolBar.Tools["DisconnectAllSites"].SharedProps.Enabled = MyForm.NetworkManager.CanDisconnect;
            // Each tool gated on ConnectedArcPlus opens a dialog typed to ArcPlusUnit. This check
            // keeps those handlers from running when an ArC-16 or a disconnected site is selected.
            MyToolBar.Tools["SiteInformation"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["AlarmNotifications"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["Calendar"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["FrontPanelLeds"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["Macros"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["NetworkSettings"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["SiteSettings"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["MacroPresets"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["TimeSettings"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["Users"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["ChannelBanks"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            // ESI settings follow the node's ESI flag rather than the connection state used by the
            // tools above.
            MyToolBar.Tools["EsiSettings"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeHasEsi;
            MyToolBar.Tools["SnmpAgentSettings"].SharedProps.Enabled = MyForm.Navigator.SelectedArcPlusVersion >= ArcSite.Version3;
            MyToolBar.Tools["SnmpV1Traps"].SharedProps.Enabled = MyForm.Navigator.SelectedArcPlusVersion >= new Version("5.0.9.0");
            MyToolBar.Tools["EditTimers"].SharedProps.Enabled = MyForm.Navigator.SelectedArcPlusVersion >= new Version("5.0.13.0");
            MyToolBar.Tools["EditApiTokens"].SharedProps.Enabled = MyForm.Navigator.SelectedArcPlusVersion >= new Version("5.0.13.0");

            // Edit Menu
            MyToolBar.Tools["AddBaseCategory"].SharedProps.Enabled = !MyForm.Navigator.IsEmpty;
            // Adding a subcategory needs a selected category to serve as its parent.
            MyToolBar.Tools["AddCategory"].SharedProps.Enabled = MyForm.Navigator.AnyCategorySelected;
            // A category can be deleted only while it has no child nodes. Its sites or
            // subcategories are never removed along with it.
            MyToolBar.Tools["DeleteCategory"].SharedProps.Enabled = MyForm.Navigator.AnyCategorySelected && !MyForm.Navigator.SelectedNodeHasChildren;
            // Rename works on any selected node, whether it is a category or a site.
            MyToolBar.Tools["Rename"].SharedProps.Enabled = MyForm.Navigator.NodeSelected;
            // Tools that add to the tree need a non-empty navigator. On an empty navigator they
            // stay disabled.
            MyToolBar.Tools["AddSite"].SharedProps.Enabled = !MyForm.Navigator.IsEmpty;
            MyToolBar.Tools["AddArc16"].SharedProps.Enabled = !MyForm.Navigator.IsEmpty && isArc1000;
            // Removing a site needs a selected site, and then one of two cases: more than one
            // ArcPlus unit is left in the site list, or the selection is an ArC-16 (connected or
            // not). So the toolbar never allows removing the only ArcPlus unit, while ArC-16 units
            // can always be removed.
            MyToolBar.Tools["RemoveSite"].SharedProps.Enabled = (MyForm.Navigator.AnySiteSelected &&
                                                                          (MyForm.NetworkManager.SiteList.GetArcPlusCount() > 1 ||
                                                                           MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArc16 ||
                                                                           MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.DisconnectedArc16));
            // PlusX and SNMP device lists are edited on a connected ArcPlus only, matching the
            // ArcPlusUnit type their dialogs are opened with.
            MyToolBar.Tools["PlusXDevices"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["SNMPDevices"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            MyToolBar.Tools["ExpandAll"].SharedProps.Enabled = !MyForm.Navigator.IsEmpty;
            MyToolBar.Tools["CollapseAll"].SharedProps.Enabled = !MyForm.Navigator.IsEmpty;
            // Speech labels apply to any selected site, connected or not.
            MyToolBar.Tools["SetSiteNameSpeechLabels"].SharedProps.Enabled = MyForm.Navigator.AnySiteSelected;
            MyToolBar.Tools["HideChannels"].SharedProps.Enabled = MyForm.Navigator.SelectedNodeType == NavigatorSelectionType.ConnectedArcPlus;
            // The network password applies to the whole network, so it needs only a non-empty
            // tree, not a selection.
            MyToolBar.Tools["SetNetworkPassword"].SharedProps.Enabled = !MyForm.Navigator.IsEmpty;
        }

        /// <summary>
        /// Update the channel grid before handling the event. This ensures that checkbox state is
        /// up-to-date with what is displayed on the main form.
        /// </summary>
        protected override void BeforeToolClick()
        {
            // This runs before every tool handler. Any dialog or save then sees the checkbox
            // values shown in the grid, not stale ones.
            MyForm.ChannelEditor.UpdateGrid();
        }

        #region Toolbar Event Handling

        /// <summary>
        /// Handles toolbar click event for the Clear Cache tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("ClearCache")]
        public void HandleClearCache(object sender, ToolClickEventArgs e)
        {
            // Cache and vocabulary deletion is permanent, so it happens only after an explicit
            // Yes. No, or closing the box, changes nothing.
            if (MessageBox.Show(MyForm, @"Are you sure you want to clear cached site data?", @"Clear Cached Site Data", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
            {
                // Only files directly in the cache folder are deleted; subfolders there are left
                // in place. File.Delete throws if a file is in use, which stops the loop and
                // leaves the rest of the cache.
                foreach (string cacheFile in Directory.GetFiles(Paths.UserFolders[AutoLoadUserFolder.Cache]))
                {
                    File.Delete(cacheFile);
                }

                // Vocabulary data is kept one folder per entry. Each folder is deleted
                // recursively, while loose files in the vocab root are kept.
                foreach (string vocabFolder in Directory.GetDirectories(Paths.UserFolders[AutoLoadUserFolder.Vocab]))
                {
                    Directory.Delete(vocabFolder, true);
                }
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Clear Connection History tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("ClearConnectionHistory")]
        public void HandleClearConnectionHistory(object sender, ToolClickEventArgs e)
        {
            // Saved connections are cleared only on Yes. No, or closing the box, leaves the
            // history as it was.
            if (MessageBox.Show(MyForm, @"Are you sure you want to clear your connection history?", @"Clear Connection History", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
            {
                MyForm.NetworkManager.SavedConnections.Clear();
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Supported PlusX Devices tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SupportedPlusXDevices")]
        public void HandleSupportedPlusXDevices(object sender, ToolClickEventArgs e)
        {
            // The dialog is modal to the main form. The using block disposes it once it closes.
            using (SupportedPlusXDevicesDialog spx = new SupportedPlusXDevicesDialog())
            {
                spx.ShowDialog(MyForm);
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Exit tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Exit")]
        public void HandleExit(object sender, ToolClickEventArgs e)
        {
            // Closing the main form goes through its normal closing path rather than ending the
            // process directly.
            MyForm.Close();
        }

        /// <summary>
        /// Handles toolbar click event for the About tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("About")]
        public void HandleAbout(object sender, ToolClickEventArgs e)
        {
            using (About aboutDialog = new About())
            {
                aboutDialog.ShowDialog(MyForm);
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Help tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("AutoLoadPlusHelp")]
        public void HandleAutoLoadPlusHelp(object sender, ToolClickEventArgs e)
        {
            // The document address is handed to the shell, which opens it with the default handler
            // for that address.
            Process.Start(@"http://www.vendor.example/Manual/AutoLoadPlusManual.pdf");
        }

        /// <summary>
        /// Handles toolbar click event for the Connect tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Connect")]
        public void HandleConnect(object sender, ToolClickEventArgs e)
        {
            // Connecting goes through the form rather than straight to the network manager.
            MyForm.Connect();
        }

        /// <summary>
        /// Handles toolbar click event for the Reconnect tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Reconnect")]
        public void HandleReconnect(object sender, ToolClickEventArgs e)
        {
            // Reconnect is enabled only while the network manager reports CanReconnect.
            MyForm.NetworkManager.Reconnect();
        }

        /// <summary>
        /// Handles toolbar click event for the Disconnect tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("DisconnectAllSites")]
        public void HandleDisconnectAllSites(object sender, ToolClickEventArgs e)
        {
            // The disconnect is skipped whenever ChangesAreSafe returns false. This leaves pending
            // edits and connections as they were.
            if (MyForm.ChangesAreSafe())
            {
                MyForm.NetworkManager.Disconnect();
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Expand All tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("ExpandAll")]
        public void HandleExpandAll(object sender, ToolClickEventArgs e)
        {
            MyForm.Navigator.ExpandAll();
        }

        /// <summary>
        /// Handles toolbar click event for the Collapse All tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("CollapseAll")]
        public void HandleCollapseAll(object sender, ToolClickEventArgs e)
        {
            MyForm.Navigator.CollapseAll();
        }

        /// <summary>
        /// Handles toolbar click event for the Add base category tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("AddBaseCategory")]
        public void HandleAddBaseCategory(object sender, ToolClickEventArgs e)
        {
            // A base category is added at the top level, so it needs no selected parent.
            MyForm.Navigator.AddNewBaseCategory();
        }

        /// <summary>
        /// Handles toolbar click event for the Add category tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("AddCategory")]
        public void HandleAddCategory(object sender, ToolClickEventArgs e)
        {
            MyForm.Navigator.AddNewCategory();
        }

        /// <summary>
        /// Handles toolbar click event for the Delete category tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("DeleteCategory")]
        public void HandleDeleteCategory(object sender, ToolClickEventArgs e)
        {
            // The delete tool is enabled only for a category with no children.
            MyForm.Navigator.RemoveSelectedCategory();
        }

        /// <summary>
        /// Handles toolbar click event for the Remove site tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("RemoveSite")]
        public void HandleRemoveSite(object sender, ToolClickEventArgs e)
        {
            ArcUnit selectedUnit = MyForm.Navigator.GetSelectedUnit();

            // The unit's ToString supplies the name shown in the prompt. The unit is removed only
            // after Yes.
            if (MessageBox.Show(MyForm, string.Format("Are you sure you want to remove {0}?", selectedUnit), @"Remove Site", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
            {
                MyForm.NetworkManager.RemoveSite(selectedUnit);
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Save tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Save")]
        public void HandleSave(object sender, ToolClickEventArgs e)
        {
            // Save is enabled only while changes are pending.
            MyForm.Save();
        }

        /// <summary>
        /// Handles toolbar click event for the Site Information tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SiteInformation")]
        public void HandleSiteInformation(object sender, ToolClickEventArgs e)
        {
            // The direct cast throws if the selected unit is not an ArcPlusUnit. The
            // SiteInformation tool is only enabled for a connected ArcPlus selection.
            using (SiteInformation siteInfo = new SiteInformation((ArcPlusUnit)MyForm.Navigator.GetSelectedUnit(), MyForm.NetworkManager))
            {
                siteInfo.ShowDialog(MyForm);
                // The status bar is refreshed after the dialog closes but before it is disposed.
                // This way the navigator shows any change made in the dialog.
                MyForm.Navigator.UpdateStatusBar();
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Import ArC-16 tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("ImportArc16")]
        public void HandleImportArc16(object sender, ToolClickEventArgs e)
        {
            // Import wizards are opened for the selected unit, typed as ArcUnit, so they also
            // accept ArC-16 selections.
            MyForm.ShowSettingsDialog<ImportArc16Wizard, ArcUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Import GSC-16 tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("ImportGsc")]
        public void HandleImportGsc(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<ImportGscWizard, ArcUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Save to file tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SaveToFile")]
        public void HandleSaveToFile(object sender, ToolClickEventArgs e)
        {
            // The selected unit is passed as is. The tool is enabled only when a site is selected.
            MyForm.SaveToFile(MyForm.Navigator.GetSelectedUnit());
        }

        /// <summary>
        /// Handles toolbar click event for the Site Settings tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SiteSettings")]
        public void HandleSiteSettings(object sender, ToolClickEventArgs e)
        {
            // Settings dialogs are opened for the selected unit, typed as ArcPlusUnit. Their tools
            // are enabled only for matching selections.
            MyForm.ShowSettingsDialog<SiteSettings, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Snmp Settings tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SnmpAgentSettings")]
        public void HandleSnmpAgentSettings(object sender, ToolClickEventArgs e)
        {
            // SNMP agent settings are enabled from ArcSite.Version3 upward.
            MyForm.ShowSettingsDialog<SnmpSettings, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Mib Location tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("MibLocation")]
        public void HandleMibLocation(object sender, ToolClickEventArgs e)
        {
            using (MibLocation mibLocation = new MibLocation())
            {
                if (mibLocation.ShowDialog().Equals(DialogResult.OK))
                {
                    // The folder is set from Settings.Default.MibLocation as it stands after the
                    // dialog returns OK. Cancel leaves the current folder untouched.
                    MainForm.SnmpDeviceToMib.SetFolder(Settings.Default.MibLocation);
                }
            }
        }

        /// <summary>
        /// Handles toolbar click event for the Rename tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Rename")]
        public void HandleRename(object sender, ToolClickEventArgs e)
        {
            MyForm.Navigator.RenameSelectedNode();
        }

        /// <summary>
        /// Handles toolbar click event for the Add ArC-16 tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("AddArc16")]
        public void HandleAddArc16(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowAddArc16Dialog();
        }

        /// <summary>
        /// Handles toolbar click event for the Add site tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("AddSite")]
        public void HandleAddSite(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowAddArcPlusDialog();
        }

        /// <summary>
        /// Handles toolbar click event for the Alarm Notifications tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("AlarmNotifications")]
        public void HandleAlarmNotifications(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<AlarmNotifications, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Time tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("TimeSettings")]
        public void HandleTimeSettings(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<TimeSettings, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Edit timers tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("EditTimers")]
        public void HandleEditTimers(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<EditTimerSettings, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Edit Tokens tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("EditApiTokens")]
        public void HandleEditApiTokens(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<ApiTokens, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Security tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Users")]
        public void HandleUsers(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<Users, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Calendar tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Calendar")]
        public void HandleCalendar(object sender, ToolClickEventArgs e)
        {
            // The full type name is spelled out so the dialog class is the one referenced here,
            // not another type with the same name.
            MyForm.ShowSettingsDialog<ValreVex.AutoLoadPlus.Dialogs.Settings.Calendar, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Macro Presets tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("MacroPresets")]
        public void HandleMacroPresets(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<MacroPresets, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Esi Settings tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("EsiSettings")]
        public void HandleEsiSettings(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<EsiSettings, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Macros tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Macros")]
        public void HandleMacros(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<MacroEditor, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the FrontPanelLeds tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("FrontPanelLeds")]
        public void HandleFrontPanelLeds(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<Leds, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Channel Banks tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("ChannelBanks")]
        public void HandleChannelBanks(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<ChannelBanksDialog, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Snmp V1 Traps tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SnmpV1Traps")]
        public void HandleSnmpV1Traps(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<SnmpTrapsDialog, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Hide Channels tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("HideChannels")]
        public void HandleHideChannels(object sender, ToolClickEventArgs e)
        {
            // The "as" cast gives null when the selection is not an ArcPlusUnit. The dialog method
            // is called with null in that case.
            MyForm.ShowHideChannelsDialog(MyForm.Navigator.GetSelectedUnit() as ArcPlusUnit);
        }

        /// <summary>
        /// Handles toolbar click event for the Set site name speech labels tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SetSiteNameSpeechLabels")]
        public void HandleSetSiteNameSpeechLabels(object sender, ToolClickEventArgs e)
        {
            // The selected unit is passed without a cast, so this works for any selected site
            // type.
            MyForm.ShowSiteEsiLabelDialog(MyForm.Navigator.GetSelectedUnit());
        }

        /// <summary>
        /// Handles toolbar click event for the Open from file tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("OpenFromFile")]
        public void HandleOpenFromFile(object sender, ToolClickEventArgs e)
        {
            // Opening from a file loads into the selected unit. The tool is enabled only when a
            // site is selected.
            MyForm.OpenFromFile(MyForm.Navigator.GetSelectedUnit());
        }

        /// <summary>
        /// Handles toolbar click event for the Revert tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Revert")]
        public void HandleRevert(object sender, ToolClickEventArgs e)
        {
            // Revert applies to the selected unit only and is enabled only while changes are
            // pending.
            MyForm.Revert(MyForm.Navigator.GetSelectedUnit());
        }

        /// <summary>
        /// Handles toolbar click event for the PlusX devices tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("PlusXDevices")]
        public void HandlePlusXDevices(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<Dialogs.Settings.PlusXDevices, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the SNMP devices tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SNMPDevices")]
        public void HandleSnmpDevices(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<SnmpDevices, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the Network Settings tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("NetworkSettings")]
        public void HandleNetworkSettings(object sender, ToolClickEventArgs e)
        {
            MyForm.ShowSettingsDialog<NetworkSettingsDialog, ArcPlusUnit>();
        }

        /// <summary>
        /// Handles toolbar click event for the set network password tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("SetNetworkPassword")]
        public void HandleSetNetworkPassword(object sender, ToolClickEventArgs e)
        {
            // The password is set through the form for the network as a whole.
            MyForm.SetNetworkPassword();
        }

        /// <summary>
        /// Handles toolbar click event for the Speech Editor tool.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">the event arguments.</param>
        [ToolBarHandler("Speech Editor2")]
        public void HandleSpeechEditor(object sender, ToolClickEventArgs e)
        {
            // The handler is bound to the tool key "Speech Editor2" exactly, including the space
            // and digit. Renaming the tool key unbinds this handler.
            MyForm.SpeechEditor();
        }

        #endregion Toolbar Event Handling
    }
}
