/*
 * Edits a unit's ESI macro presets in a two-column grid dialog. LoadSettings fills the "Macros"
 * drop-down value list from the unit's macros, then adds one data-source row per preset.
 * SaveSettings writes each row's chosen macro number back to its preset. LoadSettings must run
 * first, because the Preset values its rows carry are what SaveSettings turns back into list
 * indexes. The OK and Cancel buttons set only the dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;
using Infragistics.Win.UltraWinGrid;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using DialogResult = System.Windows.Forms.DialogResult;
using Font = System.Drawing.Font;
using GraphicsUnit = System.Drawing.GraphicsUnit;
using Icon = System.Drawing.Icon;
using Padding = System.Windows.Forms.Padding;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
	public class MacroPresets : Form, IEditorDialog<ArcPlusUnit>
	{
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private UltraGrid grdMacroPresets;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource udsMacroPresets;
		private Button btnOK;
		private Button btnCancel;

		public MacroPresets()
		{
			InitializeComponent();
		}

		public MainForm MainForm { get; set; }

		public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
		{
			foreach (IMacro macro in unit.Macros)
			{
				// Unnamed macros are shown one-based: MacroNumber 0 displays as "Macro 1", while
				// the stored value stays 0.
				string displayText = string.IsNullOrEmpty(macro.Name) ? string.Format("Macro {0}", macro.MacroNumber + 1) : macro.Name;
				// The item's data value is the macro number, the same int the Macro cells store,
				// so a cell value selects its matching display text.
				grdMacroPresets.DisplayLayout.ValueLists["Macros"].ValueListItems.Add(macro.MacroNumber, displayText);
			}

			// BeginUpdate holds grid repainting until all rows are added.
			grdMacroPresets.BeginUpdate();
			foreach (EsiMacroPreset preset in unit.EsiSettings.MacroPresets)
			{
				// Column order must match the data source band: Preset first, then Macro. The
				// Macro value is the macro number, which the "Macros" value list maps to its
				// display text.
				object[] newRow = {
				                  	preset.ListIndex + 601,
				                  	(int) preset.Value
				                  };
				udsMacroPresets.Rows.Add(newRow);
			}
			grdMacroPresets.EndUpdate();
		}

		public EditorSaveResult SaveSettings(ArcPlusUnit unit)
		{
			foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow row in udsMacroPresets.Rows)
			{
				// Row "Preset" holds ListIndex + 601 from LoadSettings, so subtracting 601
				// recovers the list index; preset 605 writes MacroPresets[4]. The cell is boxed as
				// int, so it is unboxed to int before narrowing to byte.
				unit.EsiSettings.MacroPresets[(int) row["Preset"] - 601].Value = (byte) (int) row["Macro"];
			}

			return EditorSaveResult.Default;
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the data source, so disposing it releases udsMacroPresets too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Binds the grid to udsMacroPresets with int Preset and Macro columns. Preset is read-only
		/// and not editable; Macro is a drop-down list. The value list gets the key "Macros", which
		/// LoadSettings looks up.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new global::Infragistics.Win.UltraWinGrid.UltraGridBand(
				"Band 0", -1);
			global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn(
				"Preset");
			global::Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new global::Infragistics.Win.UltraWinGrid.UltraGridColumn(
				"Macro", -1, 461245130);
			global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance4 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance5 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance6 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance7 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance8 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance9 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance10 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance11 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.Appearance appearance12 = new global::Infragistics.Win.Appearance();
			global::Infragistics.Win.ValueList valueList1 = new global::Infragistics.Win.ValueList(461245130);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new global::Infragistics.Win.UltraWinDataSource.UltraDataColumn(
				"Preset");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new global::Infragistics.Win.UltraWinDataSource.UltraDataColumn(
				"Macro");
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof (MacroPresets));
			this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
			this.grdMacroPresets = new global::Infragistics.Win.UltraWinGrid.UltraGrid();
			this.udsMacroPresets = new global::Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.btnOK = new global::System.Windows.Forms.Button();
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize) (this.grdMacroPresets)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize) (this.udsMacroPresets)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.grdMacroPresets, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
			this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new global::System.Windows.Forms.Padding(6);
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new global::System.Drawing.Size(314, 332);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// grdMacroPresets
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.grdMacroPresets, 2);
			this.grdMacroPresets.DataSource = this.udsMacroPresets;
			appearance1.BackColor = global::System.Drawing.SystemColors.Window;
			appearance1.BorderColor = global::System.Drawing.SystemColors.InactiveCaption;
			this.grdMacroPresets.DisplayLayout.Appearance = appearance1;
			this.grdMacroPresets.DisplayLayout.AutoFitStyle = global::Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.CellActivation = global::Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 67;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Style = global::Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn2.Width = 233;
			ultraGridBand1.Columns.AddRange(new object[] {
			                                             	ultraGridColumn1,
			                                             	ultraGridColumn2
			                                             });
			this.grdMacroPresets.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdMacroPresets.DisplayLayout.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdMacroPresets.DisplayLayout.CaptionVisible = global::Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = global::Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = global::System.Drawing.SystemColors.Window;
			this.grdMacroPresets.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = global::System.Drawing.SystemColors.GrayText;
			this.grdMacroPresets.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.grdMacroPresets.DisplayLayout.GroupByBox.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = global::System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = global::Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = global::System.Drawing.SystemColors.GrayText;
			this.grdMacroPresets.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.grdMacroPresets.DisplayLayout.MaxColScrollRegions = 1;
			this.grdMacroPresets.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = global::System.Drawing.SystemColors.Window;
			appearance5.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.grdMacroPresets.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = global::System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.grdMacroPresets.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.grdMacroPresets.DisplayLayout.Override.AllowColMoving = global::Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grdMacroPresets.DisplayLayout.Override.AllowColSizing = global::Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.grdMacroPresets.DisplayLayout.Override.AllowColSwapping = global::Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grdMacroPresets.DisplayLayout.Override.AllowRowFiltering = global::Infragistics.Win.DefaultableBoolean.False;
			this.grdMacroPresets.DisplayLayout.Override.AllowRowSummaries = global::Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.grdMacroPresets.DisplayLayout.Override.BorderStyleCell = global::Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdMacroPresets.DisplayLayout.Override.BorderStyleRow = global::Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = global::System.Drawing.SystemColors.Window;
			this.grdMacroPresets.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = global::System.Drawing.Color.Silver;
			appearance8.TextTrimming = global::Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.grdMacroPresets.DisplayLayout.Override.CellAppearance = appearance8;
			this.grdMacroPresets.DisplayLayout.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdMacroPresets.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = global::System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = global::Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = global::Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = global::System.Drawing.SystemColors.Window;
			this.grdMacroPresets.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.grdMacroPresets.DisplayLayout.Override.HeaderAppearance = appearance10;
			appearance11.BackColor = global::System.Drawing.SystemColors.Window;
			appearance11.BorderColor = global::System.Drawing.Color.Silver;
			this.grdMacroPresets.DisplayLayout.Override.RowAppearance = appearance11;
			this.grdMacroPresets.DisplayLayout.Override.RowSelectors = global::Infragistics.Win.DefaultableBoolean.False;
			this.grdMacroPresets.DisplayLayout.Override.RowSizing = global::Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.grdMacroPresets.DisplayLayout.Override.SelectTypeRow = global::Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this.grdMacroPresets.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.grdMacroPresets.DisplayLayout.ScrollBounds = global::Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grdMacroPresets.DisplayLayout.ScrollStyle = global::Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			valueList1.Key = "Macros";
			this.grdMacroPresets.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
			                                                      	valueList1
			                                                      });
			this.grdMacroPresets.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.grdMacroPresets.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.grdMacroPresets.Location = new global::System.Drawing.Point(6, 6);
			this.grdMacroPresets.Margin = new global::System.Windows.Forms.Padding(0, 0, 0, 3);
			this.grdMacroPresets.Name = "grdMacroPresets";
			this.grdMacroPresets.Size = new global::System.Drawing.Size(302, 288);
			this.grdMacroPresets.TabIndex = 2;
			// 
			// udsMacroPresets
			// 
			ultraDataColumn1.DataType = typeof (int);
			ultraDataColumn1.ReadOnly = global::Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn2.DataType = typeof (int);
			this.udsMacroPresets.Band.Columns.AddRange(new object[] {
			                                                        	ultraDataColumn1,
			                                                        	ultraDataColumn2
			                                                        });
			// 
			// btnOK
			// 
			this.btnOK.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new global::System.Drawing.Point(149, 300);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new global::System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(230, 300);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// MacroPresets
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new global::System.Drawing.Size(314, 332);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((global::System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MacroPresets";
			this.ShowInTaskbar = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ESI Macro Presets";
			this.tableLayoutPanel1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize) (this.grdMacroPresets)).EndInit();
			((global::System.ComponentModel.ISupportInitialize) (this.udsMacroPresets)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
