/*
 * Shows one unit's per-channel settings in a tabbed grid and writes cell edits back to that unit.
 * LoadSettings stores the unit in m_unit, which the event handlers read, sets which tabs are
 * visible, fills one row per channel from the editor columns in m_columns, and then applies cell
 * colours, hidden rows, enabled states and column visibility. Switching tabs reruns only column
 * and row visibility. An edit is checked in grdChannels_BeforeCellUpdate and then, in
 * grdChannels_AfterCellUpdate, passed to its column's Update, marked as a pending change, and
 * either reloads the whole grid or refreshes that row.
 */
using ValreVex.AutoLoadPlus.Controls.ChannelEditor;
using ValreVex.AutoLoadPlus.Dialogs;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using ValreVex.RemoteControls.ObjectModel;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Controls
{
    public partial class GridHost : UserControl, IChannelEditor
    {
        /// <summary>
        /// Rebuilds the grid from the unit already held in m_unit, so edits made elsewhere on that
        /// unit show up.
        /// </summary>
        public void ReloadSettings()
        {
            LoadSettings(m_unit);
        }

        public void LoadSettings(ArcUnit unit)
        {
            m_unit = unit;
            // With no unit every tab is shown, and the null test runs first so unit.MySite is not
            // read. The two status tabs only appear for a unit whose SiteLetter is None.
            utsGrids.Tabs["StatusAlarms"].Visible = unit == null || unit.SiteLetter == ArcUnitNumber.None;
            utsGrids.Tabs["HiddenChannels"].Visible = unit == null || unit.SiteLetter == ArcUnitNumber.None;
            // While the site is not connected the action tabs are shown whatever the firmware.
            // Once it is connected, the firmware version decides.
            utsGrids.Tabs["MeterActions"].Visible = unit == null || unit.MySite.SiteConnectionState != SiteConnectionState.Connected || unit.MySite.ArcPlus.FirmwareVersion >= ArcSite.Version3;
            utsGrids.Tabs["StatusActions"].Visible = unit == null || unit.MySite.SiteConnectionState != SiteConnectionState.Connected || unit.MySite.ArcPlus.FirmwareVersion >= ArcSite.Version3;
            utsGrids.Tabs["MeterAlarmActions"].Visible = unit == null || unit.MySite.SiteConnectionState != SiteConnectionState.Connected || unit.MySite.ArcPlus.FirmwareVersion >= ArcPlusUnit.AlarmActionsVersion;

            // Painting is suspended until EndUpdate, so clearing and refilling rows does not
            // redraw the grid for each row.
            grdChannels.BeginUpdate();
            udsChannels.Rows.Clear();

            if (unit != null)
            {
                InitializeEmailLists(unit.MySite.ArcPlus);

                // Each row stands for one channel at a zero-based index, and each column fills its
                // own cell through ReadValue for that channel.
                for (int i = 0; i < unit.ChannelCount; i++)
                {
                    var row = udsChannels.Rows.Add();

                    foreach (IEditorColumn column in m_columns)
                    {
                        row[column.ColumnKey] = column.ReadValue(unit, i);
                    }

                }

            }

            // These steps walk the grid rows and read the selected tab, so they must run after the
            // rows are filled.
            UpdateCellColors();
            UpdateHiddenChannels();
            m_columns.ToggleEnabled(grdChannels);
            ToggleColumns(utsGrids.SelectedTab.Key);
            grdChannels.EndUpdate();
            // The grid takes input only when a unit is loaded and its site is connected. Otherwise
            // the data stays visible but cannot be edited.
            grdChannels.Enabled = unit != null && unit.MySite.SiteConnectionState == SiteConnectionState.Connected;
        }

        public void UpdateGrid()
        {
            grdChannels.UpdateData();
        }

        #region Event Handlers

        /// <summary>
        /// Only column and row visibility depend on the tab, so a tab change skips reloading the
        /// values.
        /// </summary>
        private void utsGrids_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            grdChannels.BeginUpdate();
            ToggleColumns(e.Tab.Key);
            UpdateHiddenChannels();
            grdChannels.EndUpdate();
        }

        #region MeterChannelGrid

        private void ToggleColumns(string tab)
        {
            foreach (IEditorColumn column in m_columns)
            {
                // A column is hidden when the tab is not among its AllowedTabs, or when a unit
                // with a site letter other than None is loaded and the column does not support it.
                grdChannels.DisplayLayout.Bands[0].Columns[column.ColumnKey].Hidden = !column.AllowedTabs.Contains(tab) || (m_unit != null && !column.SupportsArc16 && m_unit.SiteLetter != ArcUnitNumber.None);

                // The label length limits depend only on firmware: 20/24/24 characters from
                // LongLabelVersion onward, otherwise 8/12/12.
                if (m_unit != null && m_unit.MySite.ArcPlus.FirmwareVersion >= ArcPlusUnit.LongLabelVersion)
                {
                    grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterLabel"].MaxLength = 20;
                    grdChannels.DisplayLayout.Bands["Band 0"].Columns["RaiseLabel"].MaxLength = 24;
                    grdChannels.DisplayLayout.Bands["Band 0"].Columns["LowerLabel"].MaxLength = 24;
                }
                else
                {
                    grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterLabel"].MaxLength = 8;
                    grdChannels.DisplayLayout.Bands["Band 0"].Columns["RaiseLabel"].MaxLength = 12;
                    grdChannels.DisplayLayout.Bands["Band 0"].Columns["LowerLabel"].MaxLength = 12;
                }
            }

            // These firmware checks run after the loop because they override the Hidden values it
            // set. Older firmware hides the action and status sample columns on every tab.
            if (m_unit != null && m_unit.MySite.ArcPlus.FirmwareVersion < ArcPlusUnit.AlarmActionsVersion)
            {
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterNormalAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterHighCriticalAlarmAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterHighWarningAlarmAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterLowWarningAlarmAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterLowCriticalAlarmAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["StatusSampleType"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["StatusSampleTime"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["StatusOffTime"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["StatusAlarmAction"].Hidden = true;
            }

            if (m_unit != null && m_unit.MySite.ArcPlus.FirmwareVersion < ArcPlusUnit.OnlineActionsVersion)
            {
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterOnlineAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["MeterOfflineAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["StatusOnlineAction"].Hidden = true;
                grdChannels.DisplayLayout.Bands["Band 0"].Columns["StatusOfflineAction"].Hidden = true;
            }
        }

        private void UpdateHiddenChannels()
        {
            foreach (UltraGridRow row in grdChannels.Rows)
            {
                UpdateHiddenChannel(row);
            }
        }

        private void UpdateHiddenChannel(UltraGridRow row)
        {
            // ChannelNumber is one-based, so channel 1 becomes index 0.
            int channel = (int)row.Cells["ChannelNumber"].Value - 1;

            // A channel the unit marks as hidden is left out of every tab except HiddenChannels,
            // where it shows so it can be changed.
            row.Hidden = m_unit.IsChannelHidden(channel) && utsGrids.SelectedTab.Key != "HiddenChannels";
        }

        /// <summary>
        /// Only columns that implement IColorColumn are collected, and each of their cells is
        /// painted from its value.
        /// </summary>
        private void UpdateCellColors()
        {
            List<string> colorCols = new List<string>();

            foreach (IEditorColumn column in m_columns)
            {
                if (column is IColorColumn)
                {
                    colorCols.Add(column.ColumnKey);
                }
            }

            foreach (UltraGridRow row in grdChannels.Rows)
            {
                foreach (string column in colorCols)
                {
                    UpdateCellColor(row.Cells[column]);
                }
            }
        }

        private static void UpdateCellColor(UltraGridCell cell)
        {
            // The cell value is unboxed as a byte and used as an index into ColorPalette.Colors.
            Color color = ColorPalette.Colors[(byte)cell.Value];
            // The same colour goes on the normal, active and selected appearances, so the cell
            // keeps its colour while focused or selected.
            cell.Appearance.BackColor = color;
            cell.ActiveAppearance.BackColor = color;
            cell.SelectedAppearance.BackColor = color;
        }

        private void grdChannels_AfterCellUpdate(object sender, CellEventArgs e)
        {
            int channel = (int)e.Cell.Row.GetCellValue("ChannelNumber") - 1;

            if (m_columns.Contains(e.Cell.Column.Key))
            {
                IUpdatableColumn updatableColumn = m_columns[e.Cell.Column.Key] as IUpdatableColumn;
                if (updatableColumn != null)
                {
                    // An emptied limit cell is replaced with the column's NoLimitValue before it
                    // is written to the unit.
                    if (updatableColumn is MeterValueColumnLimit && e.Cell.Value == System.DBNull.Value)
                    {
                        e.Cell.Value = (updatableColumn as MeterValueColumnLimit).NoLimitValue;
                    }

                    updatableColumn.Update(m_unit, channel, e.Cell.Value);
                }

                if (updatableColumn is IColorColumn)
                {
                    UpdateCellColor(e.Cell);
                }

                if (updatableColumn is IUpdatesHiddenChannels)
                {
                    UpdateHiddenChannel(e.Cell.Row);
                }
            }

            // Once the unit's data is dirty, the selected navigator node is flagged as having
            // pending changes.
            if (m_unit.ArcData.Dirty == true)
            {
                m_mainForm.Navigator.SetChangesPendingOnSelectedNode(true);
            }

            // A reload rebuilds every row, so the active row index is saved first and activated
            // again afterwards.
            if (m_columns[e.Cell.Column.Key] is IReloadOnChange)
            {
                int oldIndex = grdChannels.ActiveRow.Index;
                LoadSettings(m_unit);
                grdChannels.Rows[oldIndex].Activate();
            }
            else
            {
                // Check and update row to see if editor needs to provide
                // additional data
                m_columns.ToggleEnabled(e.Cell.Row);
            }

            // Runs after every edit, reload or not, so the toolbar reflects the new dirty state.
            m_mainForm.ToggleToolbar();
        }

        private void grdChannels_ClickCellButton(object sender, CellEventArgs e)
        {
            if (m_columns.Contains(e.Cell.Column.Key))
            {
                IRequiresEditorDialog editor = m_columns[e.Cell.Column.Key] as IRequiresEditorDialog;
                if (editor != null)
                {
                    // Commits any pending edit first, so the dialog starts from the value
                    // currently shown in the grid.
                    grdChannels.UpdateData();
                    editor.Edit(m_mainForm, grdChannels, e.Cell, m_unit);
                }
            }
        }

        private void grdChannels_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Commits a dropdown choice as soon as the list closes, so AfterCellUpdate runs
            // without the user leaving the cell.
            grdChannels.UpdateData();
        }

        private void grdChannels_CellChange(object sender, CellEventArgs e)
        {
            // A checkbox toggle is committed at once. Other edits wait until the cell is left.
            if (e.Cell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox)
            {
                grdChannels.UpdateData();
            }
        }

        private void grdChannels_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.NewValue == System.DBNull.Value)
            {
                e.Cancel = true;
            }

            // An emptied cell stays cancelled in the branches below; only a limit cell takes it.
            if ((m_columns[e.Cell.Column.Key] is DecimalPlaceColumn) && !e.Cancel)
            {
                // Changing decimal places is confirmed in a dialog for that channel, and
                // cancelling it rejects the new value.
                using (DecimalPlaceChangeDialog d = new DecimalPlaceChangeDialog(
                    m_unit.MeterChannels[(int)e.Cell.Row.GetCellValue("ChannelNumber") - 1] as ArcPlusMeterChannel,
                    (int)e.NewValue))
                {
                    e.Cancel = d.ShowDialog(this) == DialogResult.Cancel;
                }
            }
            else if (m_columns[e.Cell.Column.Key] is MeterValueColumnLimit)
            {
                // Verify that the values entered in the 'limit' column fields are legal values
                var mvcl = m_columns[e.Cell.Column.Key] as MeterValueColumnLimit;
                var chan = m_unit.MeterChannels[(int)e.Cell.Row.GetCellValue("ChannelNumber") - 1] as ArcPlusMeterChannel;
                float newVal;
                if (e.NewValue == System.DBNull.Value)
                {
                    newVal = float.Parse(mvcl.NoLimitValue);
                    e.Cancel = false;
                }
                else if (!float.TryParse((string)e.NewValue, out newVal))
                {
                    e.Cancel = true;
                }
                // Establish the boundaries of the number of acceptable entries
                float limit = (float)Math.Round(9999/Math.Pow(10,chan.DecimalPlaces),chan.DecimalPlaces);
                float neglimit = -limit;
                // The only avaialable number above this limit or below the neglimit are these...
                if (Math.Abs(newVal) != Math.Abs(9999))
                {
                    if (newVal > limit || newVal < neglimit)
                    {
                        e.Cancel = true;
                    }
                }
                // Whatever cancelled the edit, the message shows the range for this channel.
                if (e.Cancel) MessageBox.Show(this, String.Format("Please enter a value between {0} and {1}.", neglimit, limit), e.Cell.Column.Header.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((m_columns[e.Cell.Column.Key] is MeterValueColumn) && !e.Cancel)
            {
                // When editing the 'From' field, verify that the entered value is also legal
                var chan = m_unit.MeterChannels[(int)e.Cell.Row.GetCellValue("ChannelNumber") - 1] as ArcPlusMeterChannel;
                // In this branch the new value is read as a float directly, unlike the limit
                // branch, which parses a string.
                float newVal = (float)e.NewValue;
                // Establish the boundaries of the number of acceptable entries
                float limit = (float)Math.Round(9999/Math.Pow(10,chan.DecimalPlaces),chan.DecimalPlaces);
                float neglimit = -limit;
                // The only available number above this limit or below the neglimit are these...
                if (Math.Abs(newVal) != Math.Abs(9999))
                {
                    if (newVal > limit || newVal < neglimit)
                    {
                        MessageBox.Show(this, String.Format("Please enter a value between {0} and {1}.", neglimit, limit), e.Cell.Column.Header.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                    }
                }
            }
        }
        
        #endregion

        #endregion

        /// <summary>
        /// Releases the designer's components when disposing from code and then lets the base class
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
