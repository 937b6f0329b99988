/*
 * Drives the macro editor as a user would, on a unit connected from a TestDevice. OpenEditor loads
 * the selected unit, shows the editor without blocking and selects the first listed macro. The
 * helpers pick code lines and commands and apply them, or set property grid entries. Tests that
 * seed macro lines call StoreLine before OpenEditor, so the editor loads those lines. Dialogs and
 * message boxes are answered through TestSupport.WithModal. Results are checked in the code list
 * text, in the unit's macros, or after save and reconnect.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Macros;
using ValreVex.AutoLoadPlus.Macros.Controls;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Macros;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The macro editor's jobs through its toolbar (MacroToolbarHandler), its line editor and its property
    /// grid, on a unit read from the device stand-in, and the rules they rest on.
    /// </summary>
    public class MacroEditorTests
    {
        /// <summary>
        /// The macro editor as the main window opens it, shown without waiting, with the first macro chosen.
        /// </summary>
        private static MacroEditor OpenEditor(MainForm form)
        {
            // Show returns at once, unlike ShowDialog, so the test keeps driving the editor;
            // selecting index 0 of lstMacros picks the first listed macro, whose lines then fill
            // lstCode.
            MacroEditor editor = new MacroEditor { MainForm = form };
            editor.LoadSettings((ArcPlusUnit)form.Navigator.GetSelectedUnit(), form.NetworkManager);
            editor.Show();
            TestSupport.Find<ListBox>(editor, "lstMacros").SelectedIndex = 0;
            return editor;
        }

        private static ArcPlusUnit Unit(MainForm form)
        {
            return (ArcPlusUnit)form.Navigator.GetSelectedUnit();
        }

        /// <summary>
        /// Stores a line in a macro of the unit (a goto target is zero-based).
        /// </summary>
        private static void StoreLine(ArcPlusMacro macro, int line, MacroCommandType type, byte gotoTarget = 0)
        {
            IMacroCommand command = CommandFactory.Create(macro, type, line);
            IMacroParameterValue<byte> target = command.FindParameter(ParameterType.LineNumber) as IMacroParameterValue<byte>;
            if (target != null)
            {
                target.Value = gotoTarget;
            }

            macro.Lines[line].Code = command.GetBytes();
        }

        private static ListBox Code(MacroEditor editor)
        {
            return TestSupport.Find<ListBox>(editor, "lstCode");
        }

        private static string[] CodeText(MacroEditor editor)
        {
            // Trimming each item's text makes the compare ignore padding in the list display.
            return Code(editor).Items.Cast<object>().Select(line => line.ToString().Trim()).ToArray();
        }

        /// <summary>
        /// Selects a line, gives it a command in the line editor, lets set change its editors, and applies it.
        /// </summary>
        private static void WriteLine(MacroEditor editor, int line, string command, Action set = null)
        {
            Code(editor).SelectedIndex = line;
            ComboBox commands = TestSupport.Find<ComboBox>(editor, "cboCommand");
            // Choosing the command by its exact title rebuilds the parameter editors in flpLine,
            // so set runs after it and finds the new command's editors.
            commands.SelectedIndex = commands.FindStringExact(command);
            set?.Invoke();
            TestSupport.ClickButton(editor, "Apply");
        }

        /// <summary>
        /// Edits a property of the macro in the property grid: value gives the new value from the old one.
        /// </summary>
        private static void SetProperty(MacroEditor editor, string name, Func<PropertyDescriptor, object, object> value)
        {
            PropertyGrid grid = TestSupport.Find<PropertyGrid>(editor, "pgdMacroProperties");
            // The property is found by its display name, the text shown in the grid, such as 'Run
            // Label'.
            PropertyDescriptor property = TypeDescriptor.GetProperties(grid.SelectedObject).Cast<PropertyDescriptor>().First(p => p.DisplayName == name);
            object old = property.GetValue(grid.SelectedObject);
            // Setting a value through the descriptor does not raise the grid's
            // PropertyValueChanged. The non-public OnPropertyValueChanged is therefore invoked by
            // reflection with the old value, so handlers of that event run as they would after a
            // user edit.
            property.SetValue(grid.SelectedObject, value(property, old));
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, old) });
        }

        private static object EditInDialog(PropertyDescriptor property, object old)
        {
            // Calls the property's UITypeEditor with no context or service provider; the caller's
            // WithModal answers the dialog it opens, and its return value becomes the new value.
            return ((UITypeEditor)property.GetEditor(typeof(UITypeEditor))).EditValue(null, null, old);
        }

        [Fact]
        public void ThreeLinesWrittenAndCommittedAreExportedAndReadBackAfterSaveAndReconnect()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                using (MacroEditor editor = OpenEditor(form))
                {
                    WriteLine(editor, 0, "Wait");
                    WriteLine(editor, 1, "Goto a line");
                    WriteLine(editor, 2, "Log a message", () => TestSupport.Find<ComboBox>(editor, "cboValue").Text = "Pump started");
                    TestSupport.ClickTool(editor, "CommitChanges");
                    // SaveAsText opens a file dialog, which ChooseFile answers with the temp path.
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "SaveAsText"), dialog => TestSupport.ChooseFile(dialog, file));
                    TestSupport.ClickTool(editor, "Exit");
                }

                string[] lines = { "1: Wait 00:00:01", "2: Goto line 1", "3: Log \"Pump started\"" };
                Assert.Equal(lines, File.ReadAllLines(file).Select(line => line.Trim()));
                File.Delete(file);

                form.ToggleToolbar();
                TestSupport.ClickTool(form, "Save");
                TestSupport.ClickTool(form, "DisconnectAllSites");
                // Rejecting the unit's local data changes after disconnecting means the lines
                // shown after Reconnect come from the device.
                Unit(form).ArcData.RejectChanges();
                TestSupport.ClickTool(form, "Reconnect");
                using (MacroEditor editor = OpenEditor(form))
                {
                    Assert.Equal("1  : Macro 1", TestSupport.Find<ListBox>(editor, "lstMacros").Items[0].ToString());
                    // The three lines come back followed by the empty fourth line the list keeps
                    // after the last command.
                    Assert.Equal(lines.Concat(new[] { "4:" }), CodeText(editor));
                }
            }
        }

        [Fact]
        public void ACommandIssuedAtTheOtherSiteOfTheNetworkIsCommittedWithThatSite()
        {
            using (TestDevice north = new TestDevice())
            using (TestDevice south = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(north))
            {
                ArcPlusUnit own = Unit(form);
                // A second site is added on the other device's port, so the network holds two
                // units, each with its own name and alias.
                ArcPlusUnit other = form.NetworkManager.AddSite("127.0.0.1", south.Port).ArcPlus;
                own.UnitName = "North";
                own.Alias = 1;
                other.UnitName = "South";
                other.Alias = 2;
                ((ArcPlusCommandChannel)other.CommandChannels[0]).RaiseLabel = "Pump on";
                // Saving here clears the pending changes before the editor opens.
                form.NetworkManager.Save();
                Assert.False(form.NetworkManager.ChangesPending);
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "Macros"), dialog =>
                {
                    MacroEditor editor = (MacroEditor)dialog;
                    TestSupport.Find<ListBox>(editor, "lstMacros").SelectedIndex = 0;
                    // The site, relay and channel of the command.
                    Func<int, ComboBox> list = n => TestSupport.Find<ComboBox>(TestSupport.Find<FlowLayoutPanel>(editor, "flpLine").Controls.OfType<DropDownEditor>().ElementAt(n), "cboValue");
                    WriteLine(editor, 0, "Issue a command", () =>
                    {
                        list(0).SelectedItem = list(0).Items.Cast<SiteListItem>().Single(site => site.SiteName == "South");
                        list(2).SelectedIndex = 0;
                    });
                    TestSupport.ClickTool(editor, "CommitChanges");
                    Code(editor).SelectedIndex = 0;
                    Assert.Equal("South", list(0).Text);
                    TestSupport.ClickTool(editor, "Exit");
                });
            }
        }

        [Fact]
        public void EveryCommandGetsAnEditorForEachParameterAndTheValidOnesApply()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                MacroLineEditor lineEditor = TestSupport.Find<MacroLineEditor>(editor, "mleLine");
                ComboBox commands = TestSupport.Find<ComboBox>(editor, "cboCommand");
                int line = 0;
                // Each command type is tried on the current line; line moves on only when the
                // command was applied, so a type that is skipped leaves its line to the next type.
                foreach (MacroCommandType type in Enum.GetValues(typeof(MacroCommandType)))
                {
                    Code(editor).SelectedIndex = line;
                    commands.SelectedIndex = commands.FindStringExact(CommandFactory.GetTitle(type));
                    IParameterEditor[] editors = TestSupport.Find<FlowLayoutPanel>(lineEditor, "flpLine").Controls.OfType<IParameterEditor>().ToArray();
                    // The editors in flpLine must match the command's parameters one for one and
                    // in the same order.
                    Assert.Equal(lineEditor.MyCommand.Parameters, editors.Select(e => e.MyParameter));

                    string message;
                    // Blank is never applied, and neither is any command whose default parameter
                    // values fail IsValid.
                    if (type != MacroCommandType.Blank && editors.All(e => e.IsValid(out message)))
                    {
                        TestSupport.ClickButton(editor, "Apply");
                        Assert.Equal(type, ((IMacroCommand)Code(editor).Items[line++]).CommandType);
                    }
                }

                // More than ten commands must apply with their default values.
                Assert.True(line > 10, line + " commands applied");
                // Closing with uncommitted edits brings up a question, and the answer No leaves
                // the edits uncommitted.
                TestSupport.WithModal(() => editor.Close(), box => TestSupport.ClickButton(box, "No"));
            }
        }

        [Fact]
        public void PropertiesSetInTheGridAreCommittedToTheMacro()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                SetProperty(editor, "Name", (p, old) => "Pump");
                // Label values go through the property's TypeConverter from a string, just as the
                // grid converts typed text.
                SetProperty(editor, "Run Label", (p, old) => p.Converter.ConvertFromString("Start"));
                SetProperty(editor, "Stop Label", (p, old) => p.Converter.ConvertFromString("Stop"));
                TestSupport.WithModal(() => SetProperty(editor, "Speech Label", EditInDialog), dialog =>
                {
                    ListBox words = TestSupport.Find<ListBox>(dialog, "lstVocabulary");
                    // The word is picked from the vocabulary by its exact text and added; the
                    // stored phrase is expected back as 'seven'.
                    words.SelectedIndex = words.FindStringExact("seven");
                    TestSupport.ClickButton(dialog, "Add >");
                    TestSupport.ClickButton(dialog, "OK");
                });
                TestSupport.WithModal(() => SetProperty(editor, "Schedule", EditInDialog), dialog =>
                {
                    TestSupport.Find<ComboBox>(dialog, "cboType").SelectedIndex = (int)MacroScheduleType.Interval;
                    // An interval of 7200 is expected back as 'Run every 2 hours'.
                    TestSupport.Find<NumericUpDown>(dialog, "nudInterval").Value = 7200;
                    TestSupport.ClickButton(dialog, "OK");
                });
                // The unit's macro is read only after CommitChanges, which is when the grid edits
                // reach it.
                TestSupport.ClickTool(editor, "CommitChanges");

                ArcPlusMacro macro = Unit(form).Macros[0];
                Assert.Equal(new[] { "Pump", "Start", "Stop", "seven", "Run every 2 hours" },
                    new[] { macro.Name, macro.RunLabel, macro.StopLabel, macro.EsiLabel.ToString(), new MacroSchedule(macro).ToString() });
            }
        }

        [Fact]
        public void StoredPhraseAndLargestConstantAreShownAgainInTheirEditors()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusMacro macro = Unit(form).Macros[0];
                IMacroCommand speak = CommandFactory.Create(macro, MacroCommandType.Speak, 0);
                ((IMacroParameterValue<EsiPhrase>)speak.FindParameter(ParameterType.EsiPhrase)).Value = EsiPhrase.Parse("alarm seven");
                macro.Lines[0].Code = speak.GetBytes();
                using (MacroEditor editor = OpenEditor(form))
                {
                    Code(editor).SelectedIndex = 0;
                    string phrase = null;
                    TestSupport.WithModal(() => TestSupport.Find<Button>(editor, "btnEdit").PerformClick(), dialog =>
                    {
                        // lblPreview shows the phrase the edit dialog was opened with.
                        phrase = TestSupport.Find<Label>(dialog, "lblPreview").Text;
                        TestSupport.ClickButton(dialog, "OK");
                    });
                    Assert.Equal("alarm seven", phrase);

                    // The constant is stored as a float, which rounds int.MaxValue up past the box's maximum.
                    WriteLine(editor, 1, "Set a value", () =>
                    {
                        // OfType<LeftSideTypedValueEditor> also yields the right-hand editor, as
                        // the Single call on sides shows. That is why sides[0] is taken as the
                        // left side and the right side is picked out by its own type.
                        Control[] sides = TestSupport.Find<FlowLayoutPanel>(editor, "flpLine").Controls.OfType<LeftSideTypedValueEditor>().ToArray();
                        TestSupport.Find<ComboBox>(sides[0], "cboValueType").SelectedIndex = 2;
                        TestSupport.Find<ComboBox>(sides[0], "cboTarget").SelectedIndex = 0;
                        Control right = sides.OfType<RightSideTypedValueEditor>().Single();
                        TestSupport.Find<ComboBox>(right, "cboValueType").SelectedIndex = 3;
                        TestSupport.Find<NumericUpDown>(right, "nudConstant").Value = int.MaxValue;
                    });
                    Code(editor).SelectedIndex = 0;
                    Code(editor).SelectedIndex = 1;
                    Control shown = TestSupport.Find<FlowLayoutPanel>(editor, "flpLine").Controls.OfType<RightSideTypedValueEditor>().Single();
                    // The box must still show int.MaxValue, so the rounded float has to come back
                    // within the box's maximum when it is shown.
                    Assert.Equal(int.MaxValue, TestSupport.Find<NumericUpDown>(shown, "nudConstant").Value);
                    TestSupport.WithModal(() => editor.Close(), box => TestSupport.ClickButton(box, "No"));
                }
            }
        }

        [Fact]
        public void ScheduleDialogRefusesAScheduleTheUnitDoesNotAllow()
        {
            // The schedule starts as on demand with run at startup set, so the dialog opens with
            // chkRunAtStartup ticked.
            using (MacroScheduleDialog dialog = new MacroScheduleDialog(new MacroSchedule(MacroScheduleType.OnDemand, true, 0)))
            {
                dialog.Show();
                // Interval together with run at startup is refused: OK shows a message box and
                // leaves DialogResult at something other than OK.
                TestSupport.Find<ComboBox>(dialog, "cboType").SelectedIndex = (int)MacroScheduleType.Interval;
                string message = null;
                TestSupport.WithModal(() => TestSupport.ClickButton(dialog, "OK"), box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                Assert.Contains("does not allow", message);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

                // With run at startup cleared, the same interval schedule is accepted and reads
                // back as 'Run every minute'.
                TestSupport.Find<CheckBox>(dialog, "chkRunAtStartup").Checked = false;
                TestSupport.ClickButton(dialog, "OK");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("Run every minute", dialog.Schedule.ToString());
            }
        }

        [Fact]
        public void CommitRefusesABlankLineInsideTheMacro()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusMacro macro = Unit(form).Macros[0];
                StoreLine(macro, 0, MacroCommandType.Delay);
                StoreLine(macro, 1, MacroCommandType.Delay);
                using (MacroEditor editor = OpenEditor(form))
                {
                    Code(editor).SelectedIndex = 1;
                    // Inserting at index 1 leaves a blank line between the two Wait lines, and
                    // that blank is what the commit rejects.
                    TestSupport.ClickTool(editor, "InsertNewLine");
                    string message = null;
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "CommitChanges"),
                        box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });

                    Assert.Equal("Unable to save macro. Blank line found at line 2.", message);
                    // A refused commit leaves the unit's macro as it was and keeps the editor
                    // dirty.
                    Assert.False(macro.Lines[1].IsBlank);
                    Assert.True(editor.Dirty);
                    TestSupport.WithModal(() => editor.Close(), box => TestSupport.ClickButton(box, "No"));
                }
            }
        }

        [Fact]
        public void InsertAndDeleteLineMoveGotoTargetsAfterThem()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusMacro macro = Unit(form).Macros[0];
                StoreLine(macro, 0, MacroCommandType.Goto, 2);
                StoreLine(macro, 1, MacroCommandType.Delay);
                StoreLine(macro, 2, MacroCommandType.Goto, 0);
                using (MacroEditor editor = OpenEditor(form))
                {
                    Code(editor).SelectedIndex = 1;
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "InsertNewLine"), box => TestSupport.ClickButton(box, "Yes"));
                    Assert.Equal(new[] { "1: Goto line 4", "2:", "3: Wait 00:00:00", "4: Goto line 1", "5:" }, CodeText(editor));

                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "DeleteLine"), box => TestSupport.ClickButton(box, "Yes"));
                    Assert.Equal(new[] { "1: Goto line 3", "2: Wait 00:00:00", "3: Goto line 1", "4:" }, CodeText(editor));
                    TestSupport.WithModal(() => editor.Close(), box => TestSupport.ClickButton(box, "No"));
                }
            }
        }

        [Fact]
        public void MoveUpAndDownSwapTheGotoTargetsOfTheTwoLines()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusMacro macro = Unit(form).Macros[0];
                StoreLine(macro, 0, MacroCommandType.Goto, 2);
                StoreLine(macro, 1, MacroCommandType.Delay);
                StoreLine(macro, 2, MacroCommandType.Goto, 1);
                using (MacroEditor editor = OpenEditor(form))
                {
                    Code(editor).SelectedIndex = 2;
                    // Moving index 2 up swaps it with index 1, and each goto follows the line it
                    // pointed at. The first goto's target moves from index 2 to index 1, the moved
                    // goto now points at the Wait line at index 2, and the selection moves with
                    // the line to index 1.
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "MoveUp"), box => TestSupport.ClickButton(box, "Yes"));
                    Assert.Equal(new[] { "1: Goto line 2", "2: Goto line 3", "3: Wait 00:00:00", "4:" }, CodeText(editor));
                    Assert.Equal(1, Code(editor).SelectedIndex);

                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "MoveDown"), box => TestSupport.ClickButton(box, "Yes"));
                    Assert.Equal(new[] { "1: Goto line 3", "2: Wait 00:00:00", "3: Goto line 2", "4:" }, CodeText(editor));
                    TestSupport.WithModal(() => editor.Close(), box => TestSupport.ClickButton(box, "No"));
                }
            }
        }

        [Fact]
        public void CopyPasteAndCutMoveLinesThroughTheClipboard()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusMacro macro = Unit(form).Macros[0];
                StoreLine(macro, 0, MacroCommandType.Delay);
                StoreLine(macro, 1, MacroCommandType.RunMacro);
                using (MacroEditor editor = OpenEditor(form))
                {
                    Code(editor).SelectedIndex = 1;
                    TestSupport.ClickTool(editor, "Copy");
                    Code(editor).SelectedIndex = 0;
                    TestSupport.ClickTool(editor, "Paste");
                    Assert.Equal(new[] { "1: Run macro 1", "2: Wait 00:00:00", "3: Run macro 1", "4:" }, CodeText(editor));

                    Code(editor).SelectedIndex = 1;
                    // Cut removes the Wait line; selecting index 2, the empty line after the two
                    // Run macro lines, and pasting puts Wait back above it.
                    TestSupport.ClickTool(editor, "Cut");
                    Code(editor).SelectedIndex = 2;
                    TestSupport.ClickTool(editor, "Paste");
                    Assert.Equal(new[] { "1: Run macro 1", "2: Run macro 1", "3: Wait 00:00:00", "4:" }, CodeText(editor));
                    TestSupport.WithModal(() => editor.Close(), box => TestSupport.ClickButton(box, "No"));
                }
            }
        }

        [Fact]
        public void DeleteMacroClearsItsLinesAndName()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                // The last macro, listed after the first empty one; cleared, it is no longer listed.
                ArcPlusMacro macro = Unit(form).Macros[99];
                macro.Name = "Pump";
                StoreLine(macro, 0, MacroCommandType.Delay);
                using (MacroEditor editor = OpenEditor(form))
                {
                    // Index 1 is the named macro 99, listed after the first empty macro at index
                    // 0.
                    TestSupport.Find<ListBox>(editor, "lstMacros").SelectedIndex = 1;
                    // Clear asks for confirmation; after Yes, the macro's name is empty, its first
                    // line is blank and the code list holds only the empty line.
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "Clear"), box => TestSupport.ClickButton(box, "Yes"));
                    Assert.Equal(string.Empty, macro.Name);
                    Assert.True(macro.Lines[0].IsBlank);
                    Assert.Equal(new[] { "1:" }, CodeText(editor));
                }
            }
        }

        [Fact]
        public void ExitAsksToCommitChanges()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                WriteLine(editor, 0, "Wait");
                string message = null;
                // Exit with an applied but uncommitted line asks whether to commit; Yes commits
                // the line and hides the editor.
                TestSupport.WithModal(() => TestSupport.ClickTool(editor, "Exit"), box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "Yes"); });
                Assert.StartsWith("Commit changes to", message);
                Assert.False(editor.Visible);
                // The line is decoded from the unit's stored bytes, and the command titled 'Wait'
                // is MacroCommandType.Delay.
                Assert.Equal(MacroCommandType.Delay, CommandFactory.Create(Unit(form).Macros[0], Unit(form).Macros[0].Lines[0].Code, 0).CommandType);
            }
        }

        [Fact]
        public void AllEmptyMacrosListsEveryUnnamedMacro()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                ListBox macros = TestSupport.Find<ListBox>(editor, "lstMacros");
                // A fresh unit lists a single entry at first. After the tool turns
                // ShowAllBlankMacros on, all 100 macros are listed, and a second click brings the
                // list back to one entry.
                Assert.Equal(1, macros.Items.Count);
                TestSupport.ClickTool(editor, "AllEmptyMacros");
                Assert.True(Properties.Settings.Default.ShowAllBlankMacros);
                Assert.Equal(100, macros.Items.Count);
                TestSupport.ClickTool(editor, "AllEmptyMacros");
                Assert.Equal(1, macros.Items.Count);
            }
        }

        [Fact]
        public void PrintPutsTheMacroUnderItsListedNumberOnOnePage()
        {
            // .ci/run gives the tests a default printer that writes each job to this file.
            string output = "/tmp/autoloadplus-print.ps";
            File.Delete(output);
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusMacro macro = Unit(form).Macros[0];
                macro.Name = "Pump";
                StoreLine(macro, 0, MacroCommandType.Delay);
                using (MacroEditor editor = OpenEditor(form))
                {
                    // Print opens a dialog, and its OK sends the job to the default printer.
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "Print"), dialog => TestSupport.ClickButton(dialog, "OK"));
                }
            }

            // The file is polled every 100 ms, at most 100 times, so the test waits up to 10
            // seconds for it before reading.
            for (int i = 0; i < 100 && !File.Exists(output); i++)
            {
                System.Threading.Thread.Sleep(100);
            }

            string printed = File.ReadAllText(output);
            // '%%Pages: 1' is the PostScript page count, so the macro must fit on one page; the
            // title carries the listed number 1 and the name.
            Assert.Contains("%%Pages: 1", printed);
            Assert.Contains("Macro #1: \"Pump\")Tj", printed);
            Assert.Contains("1: Wait", printed);
        }

        [Fact]
        public void CalendarSavesTheUnitsDaysToTheDevice()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                using (MacroEditor editor = OpenEditor(form))
                {
                    TestSupport.WithModal(() => TestSupport.ClickTool(editor, "Calendar"), dialog =>
                    {
                        // The two days are added out of order.
                        foreach (DateTime day in new[] { new DateTime(2025, 12, 25), new DateTime(2025, 1, 1) })
                        {
                            TestSupport.Find<DateTimePicker>(dialog, "dtpDate").Value = day;
                            TestSupport.ClickButton(dialog, "Add");
                        }

                        TestSupport.ClickButton(dialog, "OK");
                    });
                }

                // The unit is saved through its site and the site is disconnected, so ConnectUnit
                // reads the calendar back over a new connection.
                Unit(form).MySite.Save(Unit(form));
                Unit(form).MySite.Disconnect();
                ArcPlusUnit unit = TestSupport.ConnectUnit(device);
                // The days come back sorted, earliest first, and the third entry, which was never
                // set, reads as DateTime.MinValue.
                Assert.Equal(new[] { new DateTime(2025, 1, 1), new DateTime(2025, 12, 25), DateTime.MinValue },
                    unit.Calendar.Take(3).Select(day => day.Date));
            }
        }

        [Fact]
        public void MacroVariablesNamesAVariable()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(editor, "MacroVariables"), dialog =>
                {
                    // Grid row 4 is expected to edit MacroVariableNames[4], so rows and variables
                    // share the same index.
                    TestSupport.Find<DataGridView>(dialog, "grdVariables").Rows[4].Cells["colName"].Value = "Count";
                    TestSupport.ClickButton(dialog, "OK");
                });
                Assert.Equal("Count", Unit(form).MacroVariableNames[4].VariableName);
            }
        }

        [Fact]
        public void MessageEditorSavesAlarmAndMacroMessages()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(editor, "MessageEditor"), dialog =>
                {
                    // Column 1 holds the message text; row 1 of the alarm grid is alarm message 1,
                    // and row 0 of the macro grid is macro message 0.
                    TestSupport.Find<DataGridView>(dialog, "grdAlarmMessages").Rows[1].Cells[1].Value = "Door open";
                    TestSupport.Find<DataGridView>(dialog, "grdMacroMessages").Rows[0].Cells[1].Value = "Pump started";
                    TestSupport.ClickButton(dialog, "OK");
                });
                // The asserts read the unit in memory right after OK, without saving it to the
                // device.
                Assert.Equal("Door open", Unit(form).AlarmUserMessages.GetMessageText(1));
                Assert.Equal("Pump started", Unit(form).MacroMessages.GetMessageText(0));
            }
        }

        [Fact]
        public void EmailTemplatesSavesATemplate()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            using (MacroEditor editor = OpenEditor(form))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(editor, "EmailTemplates"), dialog =>
                {
                    // Row 2 of the grid becomes EmailTemplates[2], filled from its name, subject
                    // and body cells.
                    DataGridViewRow row = TestSupport.Find<DataGridView>(dialog, "grdTemplates").Rows[2];
                    row.Cells["colName"].Value = "Daily";
                    row.Cells["colSubject"].Value = "Daily report";
                    row.Cells["colBody"].Value = "All well";
                    TestSupport.ClickButton(dialog, "OK");
                });
                EmailTemplate template = Unit(form).EmailTemplates[2];
                Assert.Equal(new[] { "Daily", "Daily report", "All well" }, new[] { template.Name, template.Subject, template.Body });
            }
        }
    }
}
