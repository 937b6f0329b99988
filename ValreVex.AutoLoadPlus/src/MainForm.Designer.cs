namespace ValreVex.AutoLoadPlus
{
    public partial class MainForm
    {
        /// <summary>
        /// The menus, each "key|caption" followed by its tools as "key|caption[|shortcut]"; a tool key that
        /// starts with '-' begins a group.
        /// </summary>
        private static readonly string[][] s_menus =
        {
            new[] { "mnuFile|&File", "OpenFromFile|&Open from File...", "SaveToFile|Save to &File...", "Save|&Save|CtrlS", "Revert|&Revert",
                "-ImportArc16|Import ArC-&16...", "ImportGsc|Import &GSC-16...", "-ClearCache|Clear &Cache...",
                "ClearConnectionHistory|Clear Connection &History...", "-Exit|E&xit" },
            new[] { "mnuNetwork|&Network", "Connect|&Connect...", "Reconnect|&Reconnect", "DisconnectAllSites|&Disconnect All Sites",
                "-AddSite|Add &Site...", "AddArc16|Add ArC-1&6...", "RemoveSite|Re&move Site...", "-SiteInformation|Site &Information...",
                "SetNetworkPassword|Set Network &Password..." },
            new[] { "mnuEdit|&Edit", "AddBaseCategory|Add &Base Category", "AddCategory|Add &Category", "DeleteCategory|&Delete Category",
                "Rename|Re&name|F2", "-ExpandAll|&Expand All", "CollapseAll|C&ollapse All", "-HideChannels|&Hide Channels...",
                "SetSiteNameSpeechLabels|Site Name &Speech Labels..." },
            new[] { "mnuSettings|&Settings", "SiteSettings|&Site Settings...", "NetworkSettings|&Network Settings...", "TimeSettings|&Time Settings...",
                "Users|&Users...", "EditApiTokens|&API Tokens...", "-AlarmNotifications|Alarm &Notifications...", "Calendar|&Calendar...",
                "Macros|&Macros...", "MacroPresets|ESI Macro &Presets...", "EsiSettings|&ESI Settings...", "Speech Editor2|Spee&ch Editor...",
                "-FrontPanelLeds|Front Panel &LEDs...", "ChannelBanks|Channel &Banks...", "EditTimers|T&imers...", "PlusXDevices|Plus-&X Devices...",
                "SupportedPlusXDevices|Supported Plus-X De&vices...", "-SNMPDevices|SNMP &Devices...", "SnmpV1Traps|SNMP T&raps...",
                "SnmpAgentSettings|SNMP A&gent Settings...", "MibLocation|MI&B Location..." },
            new[] { "mnuHelp|&Help", "AutoLoadPlusHelp|AutoLoad Plus &Help|F1", "About|&About..." },
        };

        /// <summary>
        /// The tools on the main toolbar.
        /// </summary>
        private static readonly string[] s_toolbarTools = { "Connect", "Save", "Revert", "SiteInformation", "Macros", "Speech Editor2" };

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmMain;
        private System.Windows.Forms.SplitContainer splMain;
        private Controls.Navigator navSites;
        private Controls.GridHost grdHost;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.utmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.splMain = new System.Windows.Forms.SplitContainer();
            this.navSites = new ValreVex.AutoLoadPlus.Controls.Navigator();
            this.grdHost = new ValreVex.AutoLoadPlus.Controls.GridHost();
            ((System.ComponentModel.ISupportInitialize)(this.utmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // utmMain
            // 
            this.utmMain.DockWithinContainer = this;
            this.utmMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            mainMenu.IsMainMenuBar = true;
            mainMenu.Text = "MainMenu";
            mainToolbar.DockedRow = 1;
            mainToolbar.Text = "MainToolbar";
            this.utmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { mainMenu, mainToolbar });
            foreach (string[] menu in s_menus)
            {
                string[] menuParts = menu[0].Split('|');
                Infragistics.Win.UltraWinToolbars.PopupMenuTool popup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(menuParts[0]);
                popup.SharedPropsInternal.Caption = menuParts[1];
                this.utmMain.Tools.Add(popup);
                for (int i = 1; i < menu.Length; i++)
                {
                    string[] parts = menu[i].TrimStart('-').Split('|');
                    Infragistics.Win.UltraWinToolbars.ButtonTool tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(parts[0]);
                    tool.SharedPropsInternal.Caption = parts[1];
                    if (parts.Length > 2)
                    {
                        tool.SharedPropsInternal.Shortcut = (System.Windows.Forms.Shortcut)System.Enum.Parse(typeof(System.Windows.Forms.Shortcut), parts[2]);
                    }
                    this.utmMain.Tools.Add(tool);
                    popup.Tools.AddTool(parts[0]).InstanceProps.IsFirstInGroup = menu[i].StartsWith("-");
                }
                mainMenu.Tools.AddTool(menuParts[0]);
            }
            mainToolbar.Tools.AddToolRange(s_toolbarTools);
            // 
            // splMain
            // 
            this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splMain.Name = "splMain";
            this.splMain.Panel1.Controls.Add(this.navSites);
            this.splMain.Panel2.Controls.Add(this.grdHost);
            this.splMain.Size = new System.Drawing.Size(1008, 650);
            this.splMain.SplitterDistance = 260;
            this.splMain.TabIndex = 0;
            // 
            // navSites
            // 
            this.navSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navSites.Name = "navSites";
            this.navSites.SelectionChanged += new System.EventHandler(this.navSites_SelectionChanged);
            // 
            // grdHost
            // 
            this.grdHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHost.Name = "grdHost";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1008, 700);
            this.Controls.Add(this.splMain);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AutoLoad Plus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
