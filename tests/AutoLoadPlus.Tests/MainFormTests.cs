using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The main window's site jobs, through its menus, against the device stand-in.
    /// </summary>
    public class MainFormTests
    {
        private static ArcPlusMeterChannel Meter(MainForm form, int channel)
        {
            return (ArcPlusMeterChannel)form.Navigator.GetSelectedUnit().MeterChannels[channel];
        }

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
                    Assert.True(other.Navigator.IsEmpty);
                }
            }
        }

        [Fact]
        public void SavedLabelIsReadBackAfterDisconnectAndReconnect()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                Meter(form, 0).Label = "Forward";
                form.ToggleToolbar();
                TestSupport.ClickTool(form, "Save");
                Assert.False(form.NetworkManager.ChangesPending);

                TestSupport.ClickTool(form, "DisconnectAllSites");
                Assert.Equal(NavigatorSelectionType.DisconnectedArcPlus, form.Navigator.SelectedNodeType);
                Meter(form, 0).Label = string.Empty;
                Meter(form, 0).MyUnit.ArcData.RejectChanges();
                TestSupport.ClickTool(form, "Reconnect");

                Assert.Equal(NavigatorSelectionType.ConnectedArcPlus, form.Navigator.SelectedNodeType);
                Assert.Equal("Forward", Meter(form, 0).Label);
            }
        }

        [Fact]
        public void DisconnectWithPendingChangesAsksAndConnectReplacesTheSites()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                Meter(form, 1).Label = "Reflected";
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "DisconnectAllSites"), box => TestSupport.ClickButton(box, "Cancel"));
                Assert.True(form.NetworkManager.CanDisconnect);

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "DisconnectAllSites"), box => TestSupport.ClickButton(box, "No"));
                Assert.False(form.NetworkManager.CanDisconnect);
                Assert.False(form.NetworkManager.ChangesPending);

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "Connect"), dialog =>
                {
                    TestSupport.Find<ComboBox>(dialog, "cboHost").Text = "127.0.0.1";
                    TestSupport.Find<NumericUpDown>(dialog, "nudPort").Value = device.Port;
                    dialog.DialogResult = DialogResult.OK;
                });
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
                TestSupport.ClickTool(form, "Save");
                Meter(form, 0).Label = "Pending";
                form.ToggleToolbar();

                TestSupport.ClickTool(form, "Revert");

                Assert.Equal("Saved", Meter(form, 0).Label);
                Assert.False(form.NetworkManager.ChangesPending);
            }
        }

        [Fact]
        public void FileSavedFromOneUnitOpensIntoAnotherAsChanges()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".alp");
            using (TestDevice first = new TestDevice())
            using (TestDevice second = new TestDevice())
            using (MainForm source = TestSupport.ConnectMainForm(first))
            using (MainForm target = TestSupport.ConnectMainForm(second))
            {
                Meter(source, 2).Label = "Plate V";
                TestSupport.WithModal(() => TestSupport.ClickTool(source, "SaveToFile"), dialog => TestSupport.ChooseFile(dialog, file));
                Meter(target, 1).Label = "Stale";
                TestSupport.WithModal(() => TestSupport.ClickTool(target, "OpenFromFile"), dialog => TestSupport.ChooseFile(dialog, file));

                ArcPlusUnit unit = (ArcPlusUnit)target.Navigator.GetSelectedUnit();
                Assert.Equal("Plate V", Meter(target, 2).Label);
                Assert.Equal(string.Empty, Meter(target, 1).Label);
                Assert.Equal(second.Server.SerialNumber, unit.SerialNumber);
                Assert.True(unit.ArcData.Dirty);
            }

            File.Delete(file);
        }

        [Fact]
        public void ClearToolsEmptyTheHistoryAndTheCache()
        {
            string cacheFile = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Cache], "site.cache");
            string vocabFolder = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], "AP000001");
            File.WriteAllText(cacheFile, "x");
            Directory.CreateDirectory(vocabFolder);
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "ClearConnectionHistory"), box => TestSupport.ClickButton(box, "Yes"));
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "ClearCache"), box => TestSupport.ClickButton(box, "Yes"));

                Assert.Empty(form.NetworkManager.SavedConnections);
                Assert.False(File.Exists(cacheFile));
                Assert.False(Directory.Exists(vocabFolder));
            }
        }

        [Fact]
        public void CategoriesAreAddedRenamedAndDeletedOnlyWhenEmpty()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TreeView tree = TestSupport.Find<TreeView>(form, "tvwSites");
                TestSupport.ClickTool(form, "AddBaseCategory");
                tree.SelectedNode.EndEdit(true);
                TestSupport.ClickTool(form, "AddCategory");
                tree.SelectedNode.EndEdit(true);
                TreeNode child = tree.SelectedNode;
                Assert.Equal(NavigatorSelectionType.Category, form.Navigator.SelectedNodeType);

                tree.SelectedNode = child.Parent;
                Assert.False(TestSupport.ToolEnabled(form, "DeleteCategory"));
                TestSupport.ClickTool(form, "CollapseAll");
                Assert.False(child.Parent.IsExpanded);
                TestSupport.ClickTool(form, "ExpandAll");
                Assert.True(child.Parent.IsExpanded);

                tree.SelectedNode = child;
                form.ToggleToolbar();
                TestSupport.ClickTool(form, "DeleteCategory");
                Assert.Equal(0, tree.Nodes.Cast<TreeNode>().Single(n => n.Tag == null).Nodes.Count);

                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag is ArcPlusUnit);
                form.ToggleToolbar();
                TestSupport.ClickTool(form, "Rename");
                tree.Controls.OfType<TextBox>().First().Text = "North Hill";
                tree.SelectedNode.EndEdit(false);
                Assert.Equal("North Hill", form.Navigator.GetSelectedUnit().ToString());
                Assert.True(form.NetworkManager.ChangesPending);
            }
        }

        [Fact]
        public void SiteAddedThenRemovedLeavesTheFirst()
        {
            using (TestDevice first = new TestDevice())
            using (TestDevice second = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(first))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "AddSite"), dialog =>
                {
                    TestSupport.Find<ComboBox>(dialog, "cboHost").Text = "127.0.0.1";
                    TestSupport.Find<NumericUpDown>(dialog, "nudPort").Value = second.Port;
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Equal(second.Server.SerialNumber, ((ArcPlusUnit)form.Navigator.GetSelectedUnit()).SerialNumber);
                Assert.Equal(2, form.NetworkManager.SiteList.GetArcPlusCount());

                TestSupport.WithModal(() => TestSupport.ClickTool(form, "RemoveSite"), box => TestSupport.ClickButton(box, "Yes"));

                Assert.Equal(1, form.NetworkManager.SiteList.GetArcPlusCount());
                Assert.Equal(first.Server.SerialNumber, ((ArcPlusUnit)form.NetworkManager.SiteList.Single().Unit).SerialNumber);
                Assert.False(TestSupport.ToolEnabled(form, "RemoveSite"));
            }
        }

        [Fact]
        public void Arc16AddedToAnArc1000IsSavedAndReadBack()
        {
            using (TestDevice device = new TestDevice("4.2.0.0"))
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "AddArc16"), dialog =>
                {
                    TestSupport.Find<TextBox>(dialog, "txtName").Text = "Tower";
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Equal(NavigatorSelectionType.ConnectedArc16, form.Navigator.SelectedNodeType);
                TestSupport.ClickTool(form, "Save");
                TestSupport.ClickTool(form, "DisconnectAllSites");
                TestSupport.ClickTool(form, "Reconnect");

                ArcUnit arc16 = form.NetworkManager.SiteList.Select(e => e.Unit).Single(u => u.SiteLetter == ArcUnitNumber.A);
                Assert.Equal("Tower", arc16.UnitName);
                Assert.Equal(16, arc16.ChannelCount);
            }
        }

        [Fact]
        public void HiddenChannelsAndTheSiteSpeechLabelAreWrittenToTheUnit()
        {
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                ArcUnit unit = form.Navigator.GetSelectedUnit();
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "HideChannels"), dialog =>
                {
                    TestSupport.Find<CheckedListBox>(dialog, "clbChannels").SetItemChecked(1, true);
                    dialog.DialogResult = DialogResult.OK;
                });
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SetSiteNameSpeechLabels"), dialog =>
                {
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
                        TestSupport.Find<TextBox>(dialog, "txtPassword").Text = "s3cret";
                        TestSupport.Find<TextBox>(dialog, "txtConfirm").Text = "s3cret";
                        TestSupport.ClickButton(dialog, "OK");
                    });
                }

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
                form.Show();
                string text = null;
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "About"), dialog => { text = TestSupport.Text(dialog); TestSupport.ClickButton(dialog, "OK"); });
                Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, text);

                TestSupport.ClickTool(form, "Exit");
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }
    }
}
