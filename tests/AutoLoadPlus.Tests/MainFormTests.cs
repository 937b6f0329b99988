/*
 * Drives MainForm through its toolbar tools and modal dialogs against TestDevice instances, then
 * checks the navigator tree and the NetworkManager state that result. Each test opens its
 * TestDevice objects first and then forms connected to them through TestSupport.ConnectMainForm,
 * all in nested using blocks so they are disposed in reverse order. Modal windows are handled by
 * TestSupport.WithModal, which takes the action that raises the window followed by callbacks that
 * fill in or dismiss what appears. Some tests open another form on the same device to change it
 * independently, then reconnect or open a fresh form to see what the device kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The main window's site jobs, through its menus, against the device stand-in.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Casts the selected unit's meter channel at the given index to ArcPlusMeterChannel so
        /// tests can set and read its Label.
        /// </summary>
        private static ArcPlusMeterChannel Meter(MainForm form, int channel)
        {
            return (ArcPlusMeterChannel)form.Navigator.GetSelectedUnit().MeterChannels[channel];
        }

        /// <summary>
        /// Checks the connected state of one form, then uses a separate, unconnected MainForm so
        /// the refused attempt does not touch the first form's session.
        /// </summary>
        [Fact]
        public void ConnectShowsTheUnitAndAWrongPasswordIsRefused()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcPlusUnit unit = (ArcPlusUnit)form.Navigator.GetSelectedUnit();
                Assert.Equal(device.Server.SerialNumber, unit.SerialNumber);
                Assert.Equal(NavigatorSelectionType.ConnectedArcPlus, form.Navigator.SelectedNodeType);
                Assert.Equal("127.0.0.1:" + device.Port, form.NetworkManager.SavedConnections[0]);
                Assert.False(TestSupport.ToolEnabled(form, "Connect"));

                string message = null;
                using (MainForm other = new MainForm())
                {
                    // Two windows are answered in turn: the connect dialog is filled in and closed
                    // with OK, then the message box reporting the refusal is read and dismissed.
                    TestSupport.WithModal(() => TestSupport.ClickTool(other, "Connect"),
                        dialog =>
                        {
                            TestSupport.Find<ComboBox>(dialog, "cboHost").Text = "127.0.0.1";
                            TestSupport.Find<NumericUpDown>(dialog, "nudPort").Value = device.Port;
                            TestSupport.Find<TextBox>(dialog, "txtPassword").Text = "wrong";
                            dialog.DialogResult = DialogResult.OK;
                        },
                        box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                    Assert.Contains("password was refused", message);
                    // A refused password leaves the second form's navigator with nothing in it.
                    Assert.True(other.Navigator.IsEmpty);
                }
            }
        }

        [Fact]
        public void DisconnectWithPendingChangesAsksAndConnectReplacesTheSites()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                // Editing a label leaves a change pending, which is what makes the disconnect
                // below ask first.
                Meter(form, 1).Label = "Reflected";
                // Cancel on the prompt aborts the disconnect, so the form can still disconnect
                // afterwards.
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "DisconnectAllSites"), box => TestSupport.ClickButton(box, "Cancel"));
                Assert.True(form.NetworkManager.CanDisconnect);

                // No discards the pending change and disconnects, clearing both CanDisconnect and
                // ChangesPending.
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "DisconnectAllSites"), box => TestSupport.ClickButton(box, "No"));
                Assert.False(form.NetworkManager.CanDisconnect);
                Assert.False(form.NetworkManager.ChangesPending);

                // Connecting again to the same device must replace the site rather than add a
                // second, so the site list and the tree each hold one entry.
                TestSupport.Connect(form, "Connect", device);
                Assert.Single(form.NetworkManager.SiteList);
                Assert.Single(TestSupport.Find<TreeView>(form, "tvwSites").Nodes);
            }
        }

        [Fact]
        public void RevertDropsChangesAndReadsTheUnitBack()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                Meter(form, 0).Label = "Saved";
                form.ToggleToolbar();
                // Save writes Saved to the unit, so the unit's own copy differs from the later
                // Pending edit.
                TestSupport.ClickTool(form, "Save");
                Meter(form, 0).Label = "Pending";
                form.ToggleToolbar();

                // Revert drops Pending and reads the unit back, so the label returns to the last
                // saved value and nothing stays pending.
                TestSupport.ClickTool(form, "Revert");

                Assert.Equal("Saved", Meter(form, 0).Label);
                Assert.False(form.NetworkManager.ChangesPending);
            }
        }

        [Fact]
        public void FileSavedFromOneUnitOpensIntoAnotherAsChanges()
        {
            // A GUID-based name in the temp folder keeps the file unique to this run; it is
            // deleted once both forms and devices are disposed.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".alp");
            using (TestDevice first = new TestDevice())
            using (TestDevice second = new TestDevice())
            using (MainForm source = TestSupport.ConnectMainForm(first))
            using (MainForm target = TestSupport.ConnectMainForm(second))
            {
                // Channel 2 is set on the source and channel 1 on the target, so the test can tell
                // values taken from the file from values left on the target.
                Meter(source, 2).Label = "Plate V";
                TestSupport.WithModal(() => TestSupport.ClickTool(source, "SaveToFile"), dialog => TestSupport.ChooseFile(dialog, file));
                Meter(target, 1).Label = "Stale";
                // Opening the file replaces the target's channel settings instead of merging them:
                // channel 1's Stale label becomes empty and channel 2 takes Plate V.
                TestSupport.WithModal(() => TestSupport.ClickTool(target, "OpenFromFile"), dialog => TestSupport.ChooseFile(dialog, file));

                ArcPlusUnit unit = (ArcPlusUnit)target.Navigator.GetSelectedUnit();
                Assert.Equal("Plate V", Meter(target, 2).Label);
                Assert.Equal(string.Empty, Meter(target, 1).Label);
                // The target keeps its own serial number and its data is marked dirty, so the
                // file's content is pending on the target rather than written to it.
                Assert.Equal(second.Server.SerialNumber, unit.SerialNumber);
                Assert.True(unit.ArcData.Dirty);
            }

            File.Delete(file);
        }

        [Fact]
        public void ClearToolsEmptyTheHistoryAndTheCache()
        {
            // The cache file and vocab folder are created before connecting so their absence
            // afterwards can only come from the clear tools.
            string cacheFile = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Cache], "site.cache");
            string vocabFolder = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], "AP000001");
            File.WriteAllText(cacheFile, "x");
            Directory.CreateDirectory(vocabFolder);
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                // Both clear tools ask for confirmation, and Yes is clicked each time.
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "ClearConnectionHistory"), box => TestSupport.ClickButton(box, "Yes"));
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "ClearCache"), box => TestSupport.ClickButton(box, "Yes"));

                // History clearing empties SavedConnections, which the connect had just filled;
                // cache clearing removes both the cache file and the vocab subfolder.
                Assert.Empty(form.NetworkManager.SavedConnections);
                Assert.False(File.Exists(cacheFile));
                Assert.False(Directory.Exists(vocabFolder));
            }
        }

        [Fact]
        public void CategoriesAreAddedRenamedDeletedOnlyWhenEmptyAndKeptWithTheirSites()
        {
            // Categories live in user settings, so the original value is put back and saved in
            // finally to keep later tests and runs unaffected.
            string categories = Properties.Settings.Default.SiteCategories;
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            try
            {
                TreeView tree = TestSupport.Find<TreeView>(form, "tvwSites");
                TestSupport.ClickTool(form, "AddBaseCategory");
                // Adding a category starts a label edit on the new node; the text is typed into
                // the tree's edit TextBox and EndEdit(false) commits North.
                tree.Controls.OfType<TextBox>().First().Text = "North";
                tree.SelectedNode.EndEdit(false);
                TestSupport.ClickTool(form, "AddCategory");
                // EndEdit(true) cancels the edit, so the child category keeps the name it was
                // created with.
                tree.SelectedNode.EndEdit(true);
                TreeNode child = tree.SelectedNode;
                Assert.Equal(NavigatorSelectionType.Category, form.Navigator.SelectedNodeType);

                tree.SelectedNode = child.Parent;
                // A category holding a child category cannot be deleted, so DeleteCategory is
                // disabled while its parent is selected.
                Assert.False(TestSupport.ToolEnabled(form, "DeleteCategory"));
                TestSupport.ClickTool(form, "CollapseAll");
                Assert.False(child.Parent.IsExpanded);
                TestSupport.ClickTool(form, "ExpandAll");
                Assert.True(child.Parent.IsExpanded);

                tree.SelectedNode = child;
                form.ToggleToolbar();
                TestSupport.ClickTool(form, "DeleteCategory");
                // Category nodes carry a null Tag; after the empty child is deleted, North is the
                // only such node and has no children.
                Assert.Equal(0, tree.Nodes.Cast<TreeNode>().Single(n => n.Tag == null).Nodes.Count);

                // The unit's node is found by its ArcPlusUnit Tag among the top-level nodes.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag is ArcPlusUnit);
                form.ToggleToolbar();
                TestSupport.ClickTool(form, "Rename");
                tree.Controls.OfType<TextBox>().First().Text = "North Hill";
                tree.SelectedNode.EndEdit(false);
                // Renaming the unit node changes the unit's ToString and counts as a pending
                // change.
                Assert.Equal("North Hill", form.Navigator.GetSelectedUnit().ToString());
                Assert.True(form.NetworkManager.ChangesPending);

                // North is selected before the disconnect and reconnect; the fresh form below must
                // then show the unit inside North.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag == null);
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "DisconnectAllSites"), box => TestSupport.ClickButton(box, "No"));
                TestSupport.Connect(form, "Connect", device);
                // After Exit, a new form on the same device must show North as a top-level
                // category holding only the unit, so the layout outlasts the first form.
                TestSupport.ClickTool(form, "Exit");
                using (MainForm again = TestSupport.ConnectMainForm(device))
                {
                    TreeNode north = TestSupport.Find<TreeView>(again, "tvwSites").Nodes.Cast<TreeNode>().Single(n => n.Tag == null);
                    Assert.Equal("North", north.Text);
                    Assert.IsType<ArcPlusUnit>(north.Nodes.Cast<TreeNode>().Single().Tag);
                }
            }
            finally
            {
                Properties.Settings.Default.SiteCategories = categories;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void SiteAddedThenRemovedLeavesTheFirst()
        {
            using (TestDevice first = new TestDevice())
            using (TestDevice second = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(first))
            {
                // AddSite connects a second device beside the first, and the new site becomes the
                // selection.
                TestSupport.Connect(form, "AddSite", second);
                Assert.Equal(second.Server.SerialNumber, ((ArcPlusUnit)form.Navigator.GetSelectedUnit()).SerialNumber);
                Assert.Equal(2, form.NetworkManager.SiteList.GetArcPlusCount());

                // RemoveSite acts on the selected site, the second one, leaving the first as the
                // only site with RemoveSite disabled.
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "RemoveSite"), box => TestSupport.ClickButton(box, "Yes"));

                Assert.Equal(1, form.NetworkManager.SiteList.GetArcPlusCount());
                Assert.Equal(first.Server.SerialNumber, ((ArcPlusUnit)form.NetworkManager.SiteList.Single().Unit).SerialNumber);
                Assert.False(TestSupport.ToolEnabled(form, "RemoveSite"));
            }
        }

        [Fact]
        public void Arc16AddedToAnArc1000IsSavedReadBackOnReconnectAndRemoved()
        {
            // The same device serves several forms in turn, each reading what an earlier one
            // saved.
            using (TestDevice device = new TestDevice("4.2.0.0"))
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                // With nothing pending, disconnecting shows no prompt, and the site stays in the
                // tree as DisconnectedArcPlus.
                TestSupport.ClickTool(form, "DisconnectAllSites");
                Assert.Equal(NavigatorSelectionType.DisconnectedArcPlus, form.Navigator.SelectedNodeType);
                // A second form adds Tower and saves it to the device while the first form is
                // disconnected.
                using (MainForm other = TestSupport.ConnectMainForm(device))
                {
                    TestSupport.WithModal(() => TestSupport.ClickTool(other, "AddArc16"), dialog =>
                    {
                        TestSupport.Find<TextBox>(dialog, "txtName").Text = "Tower";
                        dialog.DialogResult = DialogResult.OK;
                    });
                    TestSupport.ClickTool(other, "Save");
                }

                // Reconnect reads the device again, so Tower appears as the only child of the
                // first top-level node, with 16 channels.
                TestSupport.ClickTool(form, "Reconnect");
                TreeView sites = TestSupport.Find<TreeView>(form, "tvwSites");
                ArcUnit arc16 = (ArcUnit)sites.Nodes[0].Nodes.Cast<TreeNode>().Single().Tag;
                Assert.Equal("Tower", arc16.UnitName);
                Assert.Equal(16, arc16.ChannelCount);
                Assert.Equal(NavigatorSelectionType.ConnectedArc16, form.Navigator.SelectedNodeType);

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "RemoveSite"), box => TestSupport.ClickButton(box, "Yes"));
                // After the removal the top-level unit node is selected so AddArc16 has a unit to
                // add Gate under.
                sites.SelectedNode = sites.Nodes[0];
                form.ToggleToolbar();
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "AddArc16"), dialog =>
                {
                    TestSupport.Find<TextBox>(dialog, "txtName").Text = "Gate";
                    dialog.DialogResult = DialogResult.OK;
                });
                TestSupport.ClickTool(form, "Save");
                using (MainForm again = TestSupport.ConnectMainForm(device))
                {
                    TreeView tree = TestSupport.Find<TreeView>(again, "tvwSites");
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
                    again.ToggleToolbar();
                    ArcUnit gate = (ArcUnit)tree.SelectedNode.Tag;
                    // Gate gets the same site letter as the removed Tower, so the letter freed by
                    // removal is given out again.
                    Assert.Equal(arc16.SiteLetter, gate.SiteLetter);
                    Assert.Equal("Gate", gate.UnitName);
                    Assert.Equal(16, gate.ChannelCount);
                    // Gate is removed and saved from this form, so the device ends with no Arc16
                    // attached.
                    TestSupport.WithModal(() => TestSupport.ClickTool(again, "RemoveSite"), box => TestSupport.ClickButton(box, "Yes"));
                    TestSupport.ClickTool(again, "Save");
                }

                using (MainForm last = TestSupport.ConnectMainForm(device))
                {
                    // A fresh connection after those saves lists a single site.
                    Assert.Single(last.NetworkManager.SiteList);
                }
            }
        }

        [Fact]
        public void HiddenChannelsAndTheSiteSpeechLabelAreWrittenToTheUnit()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                // The unit is taken before the dialogs so the assertions read the same object the
                // tools change.
                ArcUnit unit = form.Navigator.GetSelectedUnit();
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "HideChannels"), dialog =>
                {
                    // Item 1 is checked, and the assertions expect channel 1 hidden while channel
                    // 0 stays visible.
                    TestSupport.Find<CheckedListBox>(dialog, "clbChannels").SetItemChecked(1, true);
                    dialog.DialogResult = DialogResult.OK;
                });
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SetSiteNameSpeechLabels"), dialog =>
                {
                    // One vocabulary entry, at index 3, is moved across with Add >, so the site
                    // label ends with exactly one word.
                    TestSupport.Find<ListBox>(dialog, "lstVocabulary").SelectedIndex = 3;
                    TestSupport.ClickButton(dialog, "Add >");
                    TestSupport.ClickButton(dialog, "OK");
                });

                Assert.True(unit.IsChannelHidden(1));
                Assert.False(unit.IsChannelHidden(0));
                Assert.Single(unit.EsiSiteLabel.Words);
            }
        }

        [Fact]
        public void NewNetworkPasswordIsNeededToConnect()
        {
            using (TestDevice device = new TestDevice())
            {
                using (MainForm form = TestSupport.ConnectMainForm(device))
                {
                    TestSupport.WithModal(() => TestSupport.ClickTool(form, "SetNetworkPassword"), dialog =>
                    {
                        // The same password is typed into txtPassword and txtConfirm before OK.
                        TestSupport.Find<TextBox>(dialog, "txtPassword").Text = "s3cret";
                        TestSupport.Find<TextBox>(dialog, "txtConfirm").Text = "s3cret";
                        TestSupport.ClickButton(dialog, "OK");
                    });
                }

                // A bare NetworkManager connects without any form: an empty password now throws
                // NotConnectedException, while the new password returns a non-null result.
                NetworkManager manager = new NetworkManager();
                Assert.Throws<ValreVex.RemoteControls.ArcPlus.IO.NotConnectedException>(() => manager.Connect("127.0.0.1", device.Port, string.Empty));
                Assert.NotNull(manager.Connect("127.0.0.1", device.Port, "s3cret"));
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndExitClosesTheWindow()
        {
            using (MainForm form = new MainForm())
            {
                // The form is shown so Exit has a visible window to close.
                form.Show();
                string text = null;
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "About"), dialog => { text = TestSupport.Text(dialog); TestSupport.ClickButton(dialog, "OK"); });
                // The About text must include Version followed by the assembly version, e.g.
                // Version 1.2.0.0.
                Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, text);

                TestSupport.ClickTool(form, "Exit");
                // The assertion accepts either outcome of Exit: the form disposed or only hidden.
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }
    }
}
