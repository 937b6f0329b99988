/*
 * Tests that drive the main window's channel grid the way a user does: they select tabs, type into
 * cells, click cell buttons and check boxes, and answer the dialogs those clicks open. Each test
 * connects a MainForm to a fresh TestDevice and disposes both when it ends. The edits go through
 * the DataGridView inside the UltraGrid. Results are then checked on the selected ArcPlusUnit's
 * channel objects, on UltraGrid cells and columns, and in one case in the device's state file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ValreVex.AutoLoadPlus.Controls;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The channel grid of the main window, edited as a user does, against the device stand-in.
    /// </summary>
    public class GridHostTests
    {
        /// <summary>
        /// Looks up the grid by its control name; View and Cell both go through this, so renaming
        /// the control breaks every test here.
        /// </summary>
        private static UltraGrid Grid(MainForm form)
        {
            return TestSupport.Find<UltraGrid>(form, "grdChannels");
        }

        /// <summary>
        /// The helpers edit through this DataGridView child because CurrentCell, BeginEdit,
        /// EditingControl and the protected click handlers are DataGridView members.
        /// </summary>
        private static DataGridView View(MainForm form)
        {
            return Grid(form).Controls.OfType<DataGridView>().First();
        }

        /// <summary>
        /// Throws InvalidCastException if the navigator's selected unit is not an ArcPlusUnit.
        /// </summary>
        private static ArcPlusUnit Unit(MainForm form)
        {
            return (ArcPlusUnit)form.Navigator.GetSelectedUnit();
        }

        /// <summary>
        /// Matches pages by the key of the UltraTab stored in each page's Tag; a key that no tab
        /// has makes First throw, so a misspelled key fails the test.
        /// </summary>
        private static void ShowTab(MainForm form, string key)
        {
            TabControl tabs = TestSupport.Find<UltraTabStripControl>(form, "utsGrids").Controls.OfType<TabControl>().First();
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(page => ((UltraTab)page.Tag).Key == key);
        }

        /// <summary>
        /// Types text into a cell (or picks the drop-down entry with that text) and leaves the cell.
        /// </summary>
        private static void Enter(MainForm form, int row, string key, string text)
        {
            DataGridView view = View(form);
            // The current cell must be set before BeginEdit, which then edits that cell; false
            // means the existing text is not selected.
            view.CurrentCell = view[key, row];
            view.BeginEdit(false);
            // Fails with the column key in the message when the cell is read-only or disabled,
            // instead of failing later on a null EditingControl.
            Assert.True(view.IsCurrentCellInEditMode, key + " cannot be edited");
            ComboBox list = view.EditingControl as ComboBox;
            // Drop-down lists take no typed text, so the entry is picked by value; the text must
            // match an item exactly, e.g. "3: Engineers".
            if (list != null && list.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                list.SelectedItem = text;
            }
            else
            {
                view.EditingControl.Text = text;
            }

            // Commits the edit, then calls the editor's UpdateGrid before returning, so the
            // assertions after Enter run after both.
            view.EndEdit();
            form.ChannelEditor.UpdateGrid();
        }

        /// <summary>
        /// Clicks a cell's button.
        /// </summary>
        private static void ClickCellButton(MainForm form, int row, string key)
        {
            DataGridView view = View(form);
            DataGridViewColumn column = view.Columns[key];
            // OnCellMouseClick is protected, so it is called by reflection. The local point is 4
            // pixels inside the cell's right and top edges, e.g. (96, 4) in a 100-pixel column,
            // with one left click.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(column.Index, row, column.Width - 4, 4, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        /// <summary>
        /// Ticks or clears a check box cell, as a click on it does.
        /// </summary>
        private static void Toggle(MainForm form, int row, string key)
        {
            DataGridView view = View(form);
            view.CurrentCell = view[key, row];
            view.BeginEdit(false);
            // The check box's editing value is flipped directly; a cell that is not a check box
            // fails this cast or the bool unboxing.
            IDataGridViewEditingCell cell = (IDataGridViewEditingCell)view.CurrentCell;
            cell.EditingCellFormattedValue = !(bool)cell.EditingCellFormattedValue;
            // The protected content-click handler is then raised as a real click would raise it.
            // DoEvents processes any messages queued by the handlers.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.CurrentCell.ColumnIndex, row) });
            Application.DoEvents();
        }

        /// <summary>
        /// Reads through the UltraGrid, not the DataGridView, so the tests check the values,
        /// activation and appearance the grid itself holds.
        /// </summary>
        private static UltraGridCell Cell(MainForm form, int row, string key)
        {
            return Grid(form).Rows[row].Cells[key];
        }

        [Fact]
        public void TypedLabelIsSavedAndReadBackAfterReconnect()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                Enter(form, 0, "MeterLabel", "Fwd Pwr");
                // The typed label must reach the model at once and count as an unsaved change.
                Assert.Equal("Fwd Pwr", ((ArcPlusMeterChannel)Unit(form).MeterChannels[0]).Label);
                Assert.True(form.NetworkManager.ChangesPending);

                // Save, then disconnect and reconnect, so the cell is filled again from the device
                // and not from the edited model.
                TestSupport.ClickTool(form, "Save");
                TestSupport.ClickTool(form, "DisconnectAllSites");
                TestSupport.ClickTool(form, "Reconnect");

                Assert.Equal("Fwd Pwr", Cell(form, 0, "MeterLabel").Value);
            }
        }

        [Fact]
        public void EmailListIsPickedFromTheUnitsLists()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)Unit(form).MeterChannels[0];
                meter.AlarmEnable = true;
                // The model is changed directly, so ReloadSettings is needed for the grid's lists
                // to show the new name.
                Unit(form).EmailSettings.EmailLists[2].ListName = "Engineers";
                form.ChannelEditor.ReloadSettings();
                ShowTab(form, "MeterNotifications");

                // The entry is shown one-based ("3: ...") while the channel stores the zero-based
                // list index 2.
                Enter(form, 0, "CriticalEmailList", "3: Engineers");

                Assert.Equal(2, meter.CriticalEmailList);
            }
        }

        [Fact]
        public void ActionIsChosenInItsPopup()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                ((ArcPlusCommandChannel)Unit(form).CommandChannels[1]).RaiseLabel = "TX On";
                form.ChannelEditor.ReloadSettings();
                ShowTab(form, "MeterActions");

                // The click opens the action popup. The callback picks Raise and the first target,
                // which the assertions expect to be stored as Target 1 and shown as "Raise TX On".
                TestSupport.WithModal(() => ClickCellButton(form, 0, "MeterHighCriticalAction"), editor =>
                {
                    TestSupport.Find<ComboBox>(editor, "cboType").SelectedItem = "Raise";
                    TestSupport.Find<ComboBox>(editor, "cboTarget").SelectedIndex = 0;
                    TestSupport.ClickButton(editor, "OK");
                });

                TriggeredAction action = ((ArcPlusMeterChannel)Unit(form).MeterChannels[0]).HighCriticalAction;
                Assert.Equal(TriggeredActionType.Raise, action.Type);
                Assert.Equal(1, action.Target);
                Assert.Equal("Raise TX On", Cell(form, 0, "MeterHighCriticalAction").Value.ToString());
            }
        }

        [Fact]
        public void CalibrateShowsTheLiveReadingAndSendsTheActualValue()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                // Writes the live reading for meter 0 to the device before the calibrate dialog
                // opens.
                Unit(form).MySite.Connection.Write(ArcUnitNumber.None, new Dictionary<string, string> { { "MeterReading.0", "42" } });
                string reading = null;

                TestSupport.WithModal(() => ClickCellButton(form, 0, "Calibrate"), dialog =>
                {
                    Label label = TestSupport.Find<Label>(dialog, "lblReading");
                    // Polls up to 100 times with 20 ms sleeps (about 2 seconds) and pumps messages
                    // so the dialog's label can update.
                    for (int i = 0; i < 100 && !label.Text.Contains("42"); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }

                    reading = label.Text;
                    TestSupport.Find<NumericUpDown>(dialog, "nudValue").Value = 13;
                    TestSupport.ClickButton(dialog, "Calibrate");
                });

                // The exact text, including the trailing space, is expected.
                Assert.Equal("Reading: 42 ", reading);
                // The entered actual value 13 must show up in the device's state file as a
                // tab-separated MeterCalibrate.0 line.
                Assert.Contains("VALUE\tArcPlus\tMeterCalibrate.0\t13", File.ReadAllText(device.StateFile));
            }
        }

        [Fact]
        public void PickedColourBecomesTheCellsIndexAndBackColour()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                ShowTab(form, "StatusDisplay");

                // Picking blue must store colour index 4 on status channel 3 and colour that row's
                // cell.
                TestSupport.WithModal(() => ClickCellButton(form, 3, "StatusOnColor"), picker => TestSupport.Find<Button>(picker, "btnBlue").PerformClick());

                Assert.Equal(4, ((ArcPlusStatusChannel)Unit(form).StatusChannels[3]).ColorOnIndex);
                Assert.Equal(System.Drawing.Color.Blue, Cell(form, 3, "StatusOnColor").Appearance.BackColor);
            }
        }

        [Fact]
        public void HiddenChannelLeavesTheOtherTabs()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                ShowTab(form, "HiddenChannels");
                // Hides channel 2; its row stays visible on the HiddenChannels tab so it can be
                // shown again, but is hidden on MeterChannels.
                Toggle(form, 2, "Hidden");

                Assert.True(Unit(form).IsChannelHidden(2));
                Assert.False(Grid(form).Rows[2].Hidden);
                ShowTab(form, "MeterChannels");
                Assert.True(Grid(form).Rows[2].Hidden);
            }
        }

        [Fact]
        public void CellsAreEnabledByTheCellsTheyDependOn()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                // The alarm delay stays disabled until the alarm is enabled on the MeterAlarms
                // tab.
                Assert.Equal(Activation.Disabled, Cell(form, 0, "MeterAlarmDelay").Activation);
                ShowTab(form, "MeterAlarms");
                Toggle(form, 0, "MeterAlarmEnable");
                Assert.True(((ArcPlusMeterChannel)Unit(form).MeterChannels[0]).AlarmEnable);
                Assert.Equal(Activation.AllowEdit, Cell(form, 0, "MeterAlarmDelay").Activation);

                ShowTab(form, "MeterChannels");
                TestSupport.WithModal(() => ClickCellButton(form, 1, "MeterSource"), editor =>
                {
                    TestSupport.Find<ComboBox>(editor, "cboMode").SelectedItem = "Expression";
                    TestSupport.Find<TextBox>(editor, "txtExpression").Text = "M1 * 2";
                    TestSupport.ClickButton(editor, "OK");
                });
                // An expression source is shown prefixed with "= ", and it disables the meter type
                // and calibration for that row.
                Assert.Equal("= M1 * 2", Cell(form, 1, "MeterSource").Value.ToString());
                Assert.Equal(Activation.Disabled, Cell(form, 1, "MeterType").Activation);
                Assert.Equal(Activation.Disabled, Cell(form, 1, "Calibrate").Activation);

                ShowTab(form, "Commands");
                // The command duration is editable until the command source is switched to Manual
                // override.
                Assert.Equal(Activation.AllowEdit, Cell(form, 0, "CommandDuration").Activation);
                TestSupport.WithModal(() => ClickCellButton(form, 0, "CommandSource"), editor =>
                {
                    TestSupport.Find<ComboBox>(editor, "cboMode").SelectedItem = "Manual";
                    TestSupport.ClickButton(editor, "OK");
                });
                Assert.Equal(CommandOverrideMode.Manual, ((ArcPlusCommandChannel)Unit(form).CommandChannels[0]).OverrideMode);
                Assert.Equal(Activation.Disabled, Cell(form, 0, "CommandDuration").Activation);
            }
        }

        [Fact]
        public void OlderFirmwareHidesItsTabsAndColumnsAndKeepsShortLabels()
        {
            using (TestDevice device = new TestDevice())
            using (TestDevice oldDevice = new TestDevice("5.0.9.0"))
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                ArcPlusUnit oldUnit = form.NetworkManager.AddSite("127.0.0.1", oldDevice.Port).ArcPlus;
                form.ChannelEditor.LoadSettings(Unit(form));
                ShowTab(form, "MeterActions");
                // For the first device, the actions column is shown and command labels may be 24
                // characters.
                Assert.False(Grid(form).DisplayLayout.Bands[0].Columns["MeterNormalAction"].Hidden);
                Assert.Equal(24, Grid(form).DisplayLayout.Bands[0].Columns["RaiseLabel"].MaxLength);

                // Loading the other unit into the same editor must hide the MeterAlarmActions tab
                // and the MeterNormalAction column, and cut RaiseLabel to 12 characters.
                form.ChannelEditor.LoadSettings(oldUnit);

                Assert.False(TestSupport.Find<UltraTabStripControl>(form, "utsGrids").Tabs["MeterAlarmActions"].Visible);
                Assert.True(Grid(form).DisplayLayout.Bands[0].Columns["MeterNormalAction"].Hidden);
                Assert.Equal(12, Grid(form).DisplayLayout.Bands[0].Columns["RaiseLabel"].MaxLength);
            }
        }

        [Fact]
        public void LimitOutsideTheDecimalPlacesRangeIsRefused()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                form.Show();
                ArcPlusMeterChannel meter = (ArcPlusMeterChannel)Unit(form).MeterChannels[0];
                // With 2 decimal places, the expected allowed range is -99.99 to 99.99.
                meter.DecimalPlaces = 2;
                form.ChannelEditor.ReloadSettings();
                ShowTab(form, "MeterAlarms");
                string message = null;

                // Entering 150 raises a message box, so Enter runs inside WithModal; the callback
                // reads the box's text and closes it.
                TestSupport.WithModal(() => Enter(form, 0, "HighCriticalLimit", "150"), box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                Assert.Contains("Please enter a value between -99.99 and 99.99.", message);
                // The refused entry must leave Value2U at 9999, not 150.
                Assert.Equal(9999f, meter.Value2U);

                // A value inside the range is then accepted with no dialog.
                Enter(form, 0, "HighCriticalLimit", "50");
                Assert.Equal(50f, meter.Value2U);
            }
        }
    }
}
