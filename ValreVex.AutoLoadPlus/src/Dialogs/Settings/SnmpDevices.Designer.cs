namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    partial class SnmpDevices
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PlusXToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FillChannels");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FillChannels");
            this._PlusXDevices_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmSnmpDevices = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PlusXDevices_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PlusXDevices_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PlusXDevices_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.lvwDevices = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colIPAddress = new System.Windows.Forms.ColumnHeader();
            this.colPort = new System.Windows.Forms.ColumnHeader();
            this.colRead = new System.Windows.Forms.ColumnHeader();
            this.colWrite = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tlpPollRate = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nudPollRate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.colSnmpVersion = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.utmSnmpDevices)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpPollRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollRate)).BeginInit();
            this.SuspendLayout();
            // 
            // _PlusXDevices_Toolbars_Dock_Area_Top
            // 
            this._PlusXDevices_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PlusXDevices_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PlusXDevices_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PlusXDevices_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PlusXDevices_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PlusXDevices_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._PlusXDevices_Toolbars_Dock_Area_Top.Name = "_PlusXDevices_Toolbars_Dock_Area_Top";
            this._PlusXDevices_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(807, 28);
            this._PlusXDevices_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmSnmpDevices;
            // 
            // utmSnmpDevices
            // 
            this.utmSnmpDevices.DesignerFlags = 1;
            this.utmSnmpDevices.DockWithinContainer = this;
            this.utmSnmpDevices.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utmSnmpDevices.ShowFullMenusDelay = 500;
            this.utmSnmpDevices.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "PlusXToolbar";
            this.utmSnmpDevices.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Add;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedPropsInternal.Caption = "&Add...";
            appearance2.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Edit;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool8.SharedPropsInternal.Caption = "&Edit";
            buttonTool8.SharedPropsInternal.Enabled = false;
            appearance3.Image = global::ValreVex.AutoLoadPlus.Properties.Resources.Delete;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedPropsInternal.Caption = "&Delete";
            buttonTool9.SharedPropsInternal.Enabled = false;
            buttonTool10.SharedPropsInternal.Caption = "Show OIDs";
            buttonTool11.SharedPropsInternal.Caption = "TestFill";
            buttonTool12.SharedPropsInternal.Caption = "FillChannels";
            this.utmSnmpDevices.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this.utmSnmpDevices.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmSnmpDevices_ToolClick);
            // 
            // _PlusXDevices_Toolbars_Dock_Area_Bottom
            // 
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 494);
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.Name = "_PlusXDevices_Toolbars_Dock_Area_Bottom";
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(807, 0);
            this._PlusXDevices_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmSnmpDevices;
            // 
            // _PlusXDevices_Toolbars_Dock_Area_Left
            // 
            this._PlusXDevices_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PlusXDevices_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PlusXDevices_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PlusXDevices_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PlusXDevices_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._PlusXDevices_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._PlusXDevices_Toolbars_Dock_Area_Left.Name = "_PlusXDevices_Toolbars_Dock_Area_Left";
            this._PlusXDevices_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 466);
            this._PlusXDevices_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmSnmpDevices;
            // 
            // _PlusXDevices_Toolbars_Dock_Area_Right
            // 
            this._PlusXDevices_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PlusXDevices_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PlusXDevices_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PlusXDevices_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PlusXDevices_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(807, 28);
            this._PlusXDevices_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._PlusXDevices_Toolbars_Dock_Area_Right.Name = "_PlusXDevices_Toolbars_Dock_Area_Right";
            this._PlusXDevices_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 466);
            this._PlusXDevices_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmSnmpDevices;
            // 
            // lvwDevices
            // 
            this.lvwDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colIPAddress,
            this.colPort,
            this.colSnmpVersion,
            this.colRead,
            this.colWrite});
            this.tableLayoutPanel1.SetColumnSpan(this.lvwDevices, 3);
            this.lvwDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwDevices.FullRowSelect = true;
            this.lvwDevices.GridLines = true;
            this.lvwDevices.Location = new System.Drawing.Point(4, 4);
            this.lvwDevices.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lvwDevices.MultiSelect = false;
            this.lvwDevices.Name = "lvwDevices";
            this.lvwDevices.Size = new System.Drawing.Size(799, 402);
            this.lvwDevices.TabIndex = 8;
            this.lvwDevices.UseCompatibleStateImageBehavior = false;
            this.lvwDevices.View = System.Windows.Forms.View.Details;
            this.lvwDevices.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.lvwDevices.Click += new System.EventHandler(this.listView1_Click);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 137;
            // 
            // colIPAddress
            // 
            this.colIPAddress.Text = "IP Address";
            this.colIPAddress.Width = 165;
            // 
            // colPort
            // 
            this.colPort.Text = "Port";
            this.colPort.Width = 115;
            // 
            // colRead
            // 
            this.colRead.Text = "Read";
            // 
            // colWrite
            // 
            this.colWrite.Text = "Write";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lvwDevices, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tlpPollRate, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 28);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(807, 466);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(703, 414);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(595, 414);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tlpPollRate
            // 
            this.tlpPollRate.AutoSize = true;
            this.tlpPollRate.ColumnCount = 3;
            this.tlpPollRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPollRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPollRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPollRate.Controls.Add(this.label1, 0, 0);
            this.tlpPollRate.Controls.Add(this.nudPollRate, 1, 0);
            this.tlpPollRate.Controls.Add(this.label2, 2, 0);
            this.tlpPollRate.Location = new System.Drawing.Point(4, 414);
            this.tlpPollRate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpPollRate.Name = "tlpPollRate";
            this.tlpPollRate.RowCount = 1;
            this.tlpPollRate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPollRate.Size = new System.Drawing.Size(218, 30);
            this.tlpPollRate.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Poll Rate:";
            // 
            // nudPollRate
            // 
            this.nudPollRate.Location = new System.Drawing.Point(81, 4);
            this.nudPollRate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudPollRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudPollRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPollRate.Name = "nudPollRate";
            this.nudPollRate.Size = new System.Drawing.Size(64, 22);
            this.nudPollRate.TabIndex = 1;
            this.nudPollRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(153, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "seconds";
            // 
            // colSnmpVersion
            // 
            this.colSnmpVersion.Text = "SNMP Version";
            // 
            // SnmpDevices
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(807, 494);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._PlusXDevices_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PlusXDevices_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PlusXDevices_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PlusXDevices_Toolbars_Dock_Area_Top);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "SnmpDevices";
            this.Text = "SNMP Devices";
            ((System.ComponentModel.ISupportInitialize)(this.utmSnmpDevices)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlpPollRate.ResumeLayout(false);
            this.tlpPollRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollRate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmSnmpDevices;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlusXDevices_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlusXDevices_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlusXDevices_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlusXDevices_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ListView lvwDevices;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colIPAddress;
        private System.Windows.Forms.ColumnHeader colPort;
        private System.Windows.Forms.ColumnHeader colRead;
        private System.Windows.Forms.ColumnHeader colWrite;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tlpPollRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudPollRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader colSnmpVersion;
    }
}
