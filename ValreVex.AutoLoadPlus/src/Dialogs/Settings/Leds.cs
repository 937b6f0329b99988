/*
 * Edits the front panel LED settings of an ARC+ unit in a grid backed by the udsLeds data source.
 * LoadSettings fills the Site and Condition drop-down lists first. It then adds rows from the
 * unit's LEDs in mapping mode, or sixteen default rows in compatibility mode. The radio buttons
 * enable the grid, and editing a Condition enables or disables that row's Channel cell.
 * SaveSettings writes each grid row back into the matching existing Led of the unit, converting
 * the 1-based LED number and channel back to 0-based, or only records compatibility mode.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ObjectModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Serves as the IEditorDialog for an ArcPlusUnit; OK and Cancel close the form through their
    /// DialogResult values.
    /// </summary>
    public class Leds : Form, IEditorDialog<ArcPlusUnit>
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdLeds;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsLeds;
        private System.Windows.Forms.RadioButton optMapping;
        private System.Windows.Forms.RadioButton optCompatibility;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public MainForm MainForm { get; set; }

        public Leds()
        {
            InitializeComponent();
        }

        private void optCompatibility_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons share this handler, so the grid is editable only while mapping
            // mode is selected, whichever button raised the event.
            grdLeds.Enabled = optMapping.Checked;
        }

        /// <summary>
        /// Each added row must follow the data source's column order: LedNumber, Site, Condition,
        /// Channel, OnColor, OffColor.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            // The Site and Condition value lists must be filled before rows are added, or the
            // drop-down cells have no text to show for the stored values.
            InitializeSiteList(networkManager.SiteList);
            InitializeConditions();

            if (unit.FrontPanelLedMode == FrontPanelLedMode.Mapping)
            {
                // Front panel LED mapping is set to MAPPING MODE
                this.optMapping.Checked = true;
                this.optCompatibility.Checked = false;

                foreach (Led led in unit.FrontPanelLeds)
                {
                    List<object> values = new List<object>();
                    // The LED number is shown 1-based and SaveSettings subtracts 1 to find the
                    // entry, so LedIndex 5 appears as LED Number 6.
                    values.Add(led.LedIndex + 1);
                    values.Add(led.Alias);
                    values.Add(led.Pid.Parameter);
                    // Channels are stored 0-based but shown 1-based, matching the minus one in
                    // SaveSettings.
                    values.Add((ushort)(led.Pid.Channel + 1));
                    // Colors go in as int because the OnColor and OffColor data columns are typed
                    // int.
                    values.Add((int)led.OnColor);
                    values.Add((int)led.OffColor);
                    this.udsLeds.Rows.Add(values.ToArray());
                }
            }
            else
            {
                // Front panel LED mapping is set to COMPATIBILTY MODE
                InitializeGrid(unit);
                this.optMapping.Checked = false;
                this.optCompatibility.Checked = true;
            }
        }

        private void InitializeSiteList(SiteList siteList)
        {
            // The Site list is looked up by the key set in InitializeComponent; each item stores
            // the site's Alias as its value and shows the entry's ToString text.
            ValueList valueList = this.grdLeds.DisplayLayout.ValueLists["Site"];

            // The reader lock is held for the whole loop so the site list is enumerated as one
            // consistent snapshot.
            using (siteList.CreateReaderLock())
            {
                foreach (SiteListEntry entry in siteList)
                {
                    valueList.ValueListItems.Add(entry.Alias, entry.ToString());
                }
            }
        }

        private void InitializeConditions()
        {
            ValueList valueList = this.grdLeds.DisplayLayout.ValueLists["Condition"];
            // Zero stands for no condition and is cast back to PidParameter on save, where
            // PidUsesChannel treats it as None.
            valueList.ValueListItems.Add(0, "None");
            valueList.ValueListItems.Add(PidParameter.Status, "Status");
            valueList.ValueListItems.Add(PidParameter.HighWarningLimit, "High Warning Limit");
            valueList.ValueListItems.Add(PidParameter.LowWarningLimit, "Low Warning Limit");
            valueList.ValueListItems.Add(PidParameter.HighCriticalLimit, "High Critical Limit");
            valueList.ValueListItems.Add(PidParameter.LowCriticalLimit, "Low Critical Limit");
            valueList.ValueListItems.Add(PidParameter.RelayRaised, "Relay Raised");
            valueList.ValueListItems.Add(PidParameter.RelayLowered, "Relay Lowered");
            valueList.ValueListItems.Add(PidParameter.MaintenanceMode, "Maintenance Mode");
            valueList.ValueListItems.Add(PidParameter.LinkStatus, "Link Status");
            valueList.ValueListItems.Add(PidParameter.Alarm, "Alarms Pending");
        }

        /// <summary>
        /// Builds sixteen rows where row n shows LED n+1 on this unit's own alias with the Status
        /// condition on channel n+1, Red when on and Off when off. For example, row 0 becomes LED
        /// 1, channel 1.
        /// </summary>
        private void InitializeGrid(ArcPlusUnit unit)
        {
            // Add a default mapping for a generic ARC+ unit (not RTU, etc.)
            for (int row = 0; row < 16; row++)
            {
                var values = new List<object>();
                values.Add(row + 1);
                values.Add(unit.Alias);
                values.Add(PidParameter.Status);
                values.Add((ushort)(row + 1));
                values.Add((int)LedColor.Red);
                values.Add((int)LedColor.Off);
                this.udsLeds.Rows.Add(values.ToArray());
            }
        }

        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            // Compatibility mode only changes the mode; the unit's existing LED entries are left
            // untouched.
            if (optMapping.Checked)
            {
                unit.FrontPanelLedMode = FrontPanelLedMode.Mapping;

                // Rows only overwrite existing Led objects, so every LED number in the grid must
                // be within the FrontPanelLeds count; nothing is added to or removed from that
                // collection.
                foreach (UltraDataRow row in this.udsLeds.Rows)
                {
                    // The grid shows LED numbers from 1, so subtracting 1 gives the index into
                    // FrontPanelLeds; LED Number 3 writes FrontPanelLeds[2].
                    Led led = unit.FrontPanelLeds[(int)row["LedNumber"] - 1];
                    // The Site cell holds the chosen site's alias as a ushort, matching the Site
                    // data column type.
                    led.Alias = (ushort)row["Site"];
                    led.OnColor = (LedColor)(int)row["OnColor"];
                    led.OffColor = (LedColor)(int)row["OffColor"];
                    // The Condition cell holds an int, the value of the selected Condition list
                    // item.
                    PidParameter condition = (PidParameter)(int)row["Condition"];
                    // Conditions without a channel always store channel 0, whatever the disabled
                    // cell holds; otherwise the 1-based grid value is stored 0-based, so Channel 4
                    // becomes 3.
                    int channel = PidUsesChannel(condition) ? (ushort) row["Channel"] - 1 : 0;
                    led.Pid = new Pid(condition, (ushort) channel);
                }
            }
            else
            {
                unit.FrontPanelLedMode = FrontPanelLedMode.Compatibility;
            }

            return EditorSaveResult.Default;
        }

        /// <summary>
        /// Returns false for conditions that apply to the whole site rather than one channel, so
        /// their channel is neither editable nor saved.
        /// </summary>
        private static bool PidUsesChannel(PidParameter pid)
        {
            switch (pid)
            {
                case PidParameter.None:
                case PidParameter.MaintenanceMode:
                case PidParameter.Alarm:
                case PidParameter.LinkStatus:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Runs after each committed cell edit, so the Channel cell's state follows the Condition
        /// the user last picked for that row.
        /// </summary>
        private void grdLeds_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Only a Condition change affects the Channel cell, so other columns are ignored.
            if (e.Cell.Column.Key == "Condition")
            {
                // Enable/disable channeling
                if (PidUsesChannel((PidParameter)(int)e.Cell.Value))
                    e.Cell.Row.Cells["Channel"].Activation = Activation.AllowEdit;
                else
                    e.Cell.Row.Cells["Channel"].Activation = Activation.Disabled;
            }
        }

        /// <summary>
        /// The components container also owns udsLeds, which was created with it, so the data
        /// source is disposed here too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid across all four columns of the top row, with the radio buttons and the
        /// OK and Cancel buttons below it. It also creates the Site, Condition and Color value
        /// lists that the load methods find by key. The Color list offers the values 0, 1 and 2.
        /// The data column types set here must match the values added in LoadSettings and the casts
        /// used in SaveSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LedNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Site", -1, 2057117262);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Condition", -1, 2057123065);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Channel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OnColor", -1, 2057128915);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OffColor", -1, 2057128915);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(2057117262);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(2057123065);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(2057128915);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LedNumber");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Site");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Condition");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Channel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OnColor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OffColor");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Leds));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdLeds = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsLeds = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.optMapping = new System.Windows.Forms.RadioButton();
            this.optCompatibility = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLeds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsLeds)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.grdLeds, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.optMapping, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.optCompatibility, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(634, 374);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grdLeds
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grdLeds, 4);
            this.grdLeds.DataSource = this.udsLeds;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdLeds.DisplayLayout.Appearance = appearance1;
            this.grdLeds.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "LED Number";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 76;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn2.Width = 133;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.Width = 173;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 54;
            ultraGridColumn5.Header.Caption = "On Color";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn5.Width = 88;
            ultraGridColumn6.Header.Caption = "Off Color";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn6.Width = 96;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.grdLeds.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdLeds.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdLeds.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grdLeds.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdLeds.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grdLeds.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdLeds.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grdLeds.DisplayLayout.MaxColScrollRegions = 1;
            this.grdLeds.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdLeds.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdLeds.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdLeds.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdLeds.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grdLeds.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdLeds.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grdLeds.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grdLeds.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdLeds.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grdLeds.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdLeds.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdLeds.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdLeds.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grdLeds.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grdLeds.DisplayLayout.Override.HeaderAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grdLeds.DisplayLayout.Override.RowAppearance = appearance11;
            this.grdLeds.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdLeds.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdLeds.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdLeds.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grdLeds.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdLeds.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList1.Key = "Site";
            valueList2.Key = "Condition";
            valueList3.Key = "Color";
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "No back color";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Red";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Green";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.grdLeds.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3});
            this.grdLeds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLeds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdLeds.Location = new System.Drawing.Point(6, 6);
            this.grdLeds.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.grdLeds.Name = "grdLeds";
            this.grdLeds.Size = new System.Drawing.Size(622, 330);
            this.grdLeds.TabIndex = 2;
            this.grdLeds.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdLeds_AfterCellUpdate);
            // 
            // udsLeds
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.DataType = typeof(ushort);
            ultraDataColumn3.DataType = typeof(int);
            ultraDataColumn4.DataType = typeof(ushort);
            ultraDataColumn5.DataType = typeof(int);
            ultraDataColumn6.DataType = typeof(int);
            this.udsLeds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            // 
            // optMapping
            // 
            this.optMapping.AutoSize = true;
            this.optMapping.Location = new System.Drawing.Point(9, 345);
            this.optMapping.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.optMapping.Name = "optMapping";
            this.optMapping.Size = new System.Drawing.Size(96, 17);
            this.optMapping.TabIndex = 3;
            this.optMapping.TabStop = true;
            this.optMapping.Text = "Mapping Mode";
            this.optMapping.UseVisualStyleBackColor = true;
            this.optMapping.CheckedChanged += new System.EventHandler(this.optCompatibility_CheckedChanged);
            // 
            // optCompatibility
            // 
            this.optCompatibility.AutoSize = true;
            this.optCompatibility.Location = new System.Drawing.Point(111, 345);
            this.optCompatibility.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.optCompatibility.Name = "optCompatibility";
            this.optCompatibility.Size = new System.Drawing.Size(113, 17);
            this.optCompatibility.TabIndex = 4;
            this.optCompatibility.TabStop = true;
            this.optCompatibility.Text = "Compatibility Mode";
            this.optCompatibility.UseVisualStyleBackColor = true;
            this.optCompatibility.CheckedChanged += new System.EventHandler(this.optCompatibility_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(469, 342);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(550, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Leds
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(634, 374);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Leds";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Front Panel LEDs";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLeds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsLeds)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
