namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    partial class SnmpTrapsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("SnmpTrapsToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddSnmpTrap");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Test Fill v1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Test Fill v2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddSnmpTrap");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Test Fill v1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Test Fill v2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete All");
            this.SnmpTraps_Fill_Panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lvwDevices = new System.Windows.Forms.ListView();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colTrap = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.colAlarmSeverity = new System.Windows.Forms.ColumnHeader();
            this.colDialOutList = new System.Windows.Forms.ColumnHeader();
            this.colEmailList = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this._SnmpV1Traps_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SnmpV1Traps_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SnmpV1Traps_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmSnmpTraps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.SnmpTraps_Fill_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmSnmpTraps)).BeginInit();
            this.SuspendLayout();
            // 
            // SnmpTraps_Fill_Panel
            // 
            this.SnmpTraps_Fill_Panel.Controls.Add(this.tableLayoutPanel1);
            this.SnmpTraps_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SnmpTraps_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SnmpTraps_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.SnmpTraps_Fill_Panel.Name = "SnmpTraps_Fill_Panel";
            this.SnmpTraps_Fill_Panel.Size = new System.Drawing.Size(649, 428);
            this.SnmpTraps_Fill_Panel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lvwDevices, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(649, 428);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lvwDevices
            // 
            this.lvwDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDevice,
            this.colTrap,
            this.colMessage,
            this.colAlarmSeverity,
            this.colEmailList,
            this.colDialOutList});
            this.tableLayoutPanel1.SetColumnSpan(this.lvwDevices, 2);
            this.lvwDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwDevices.FullRowSelect = true;
            this.lvwDevices.GridLines = true;
            this.lvwDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwDevices.Location = new System.Drawing.Point(0, 0);
            this.lvwDevices.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lvwDevices.MultiSelect = false;
            this.lvwDevices.Name = "lvwDevices";
            this.lvwDevices.Size = new System.Drawing.Size(649, 390);
            this.lvwDevices.TabIndex = 0;
            this.lvwDevices.UseCompatibleStateImageBehavior = false;
            this.lvwDevices.View = System.Windows.Forms.View.Details;
            this.lvwDevices.SelectedIndexChanged += new System.EventHandler(this.lvwDevices_SelectedIndexChanged);
            this.lvwDevices.Click += new System.EventHandler(this.lvwDevices_Click);
            // 
            // colDevice
            // 
            this.colDevice.Text = "SNMP Device";
            this.colDevice.Width = 116;
            // 
            // colTrap
            // 
            this.colTrap.Text = "Trap ID";
            this.colTrap.Width = 101;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Alarm Message";
            this.colMessage.Width = 204;
            // 
            // colAlarmSeverity
            // 
            this.colAlarmSeverity.Text = "Alarm Severity";
            this.colAlarmSeverity.Width = 80;
            // 
            // colDialOutList
            // 
            this.colDialOutList.Text = "Dial Out List";
            this.colDialOutList.Width = 70;
            // 
            // colEmailList
            // 
            this.colEmailList.Text = "Email List";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(484, 396);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(565, 396);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // _SnmpV1Traps_Toolbars_Dock_Area_Left
            // 
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.Name = "_SnmpV1Traps_Toolbars_Dock_Area_Left";
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 428);
            this._SnmpV1Traps_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmSnmpTraps;
            // 
            // _SnmpV1Traps_Toolbars_Dock_Area_Right
            // 
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(649, 24);
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.Name = "_SnmpV1Traps_Toolbars_Dock_Area_Right";
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 428);
            this._SnmpV1Traps_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmSnmpTraps;
            // 
            // _SnmpV1Traps_Toolbars_Dock_Area_Top
            // 
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.Name = "_SnmpV1Traps_Toolbars_Dock_Area_Top";
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(649, 24);
            this._SnmpV1Traps_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmSnmpTraps;
            // 
            // _SnmpV1Traps_Toolbars_Dock_Area_Bottom
            // 
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 452);
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.Name = "_SnmpV1Traps_Toolbars_Dock_Area_Bottom";
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(649, 0);
            this._SnmpV1Traps_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmSnmpTraps;
            // 
            // utmSnmpTraps
            // 
            this.utmSnmpTraps.DesignerFlags = 1;
            this.utmSnmpTraps.DockWithinContainer = this;
            this.utmSnmpTraps.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utmSnmpTraps.ShowFullMenusDelay = 500;
            this.utmSnmpTraps.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "SnmpTrapsToolbar";
            ultraToolbar1.Visible = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.FloatingLocation = new System.Drawing.Point(398, 255);
            ultraToolbar2.FloatingSize = new System.Drawing.Size(178, 44);
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            ultraToolbar2.Text = "UltraToolbar1";
            this.utmSnmpTraps.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            appearance1.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Add;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool10.SharedPropsInternal.Caption = "&Add...";
            appearance2.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Edit;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool11.SharedPropsInternal.Caption = "&Edit";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool11.SharedPropsInternal.Enabled = false;
            appearance3.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Delete;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool12.SharedPropsInternal.Caption = "&Delete";
            buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool12.SharedPropsInternal.Enabled = false;
            appearance4.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Add;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool13.SharedPropsInternal.Caption = "Add...";
            buttonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool14.SharedPropsInternal.Caption = "Test Fill";
            buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool15.SharedPropsInternal.Caption = "Test Fill v2";
            buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool16.SharedPropsInternal.Caption = "Delete All";
            buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.utmSnmpTraps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
            this.utmSnmpTraps.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmSnmpTraps_ToolClick);
            // 
            // SnmpTrapsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(649, 452);
            this.Controls.Add(this.SnmpTraps_Fill_Panel);
            this.Controls.Add(this._SnmpV1Traps_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SnmpV1Traps_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SnmpV1Traps_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SnmpV1Traps_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnmpTrapsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SNMP Traps";
            this.SnmpTraps_Fill_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmSnmpTraps)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmSnmpTraps;
        private System.Windows.Forms.Panel SnmpTraps_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SnmpV1Traps_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SnmpV1Traps_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SnmpV1Traps_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SnmpV1Traps_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView lvwDevices;
        private System.Windows.Forms.ColumnHeader colDevice;
        private System.Windows.Forms.ColumnHeader colTrap;
        private System.Windows.Forms.ColumnHeader colMessage;
        private System.Windows.Forms.ColumnHeader colAlarmSeverity;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader colDialOutList;
        private System.Windows.Forms.ColumnHeader colEmailList;
    }
}
