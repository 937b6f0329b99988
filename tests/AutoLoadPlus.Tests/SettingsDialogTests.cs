/*
 * Each main toolbar settings dialog is driven through a MainForm connected to a TestDevice, its
 * controls are set as a user would set them, and the result is checked on the unit. Every test but
 * the first goes through Edit. Edit opens the dialog by its tool name, applies the change, presses
 * OK, then saves and disconnects before reading the unit back on a fresh connection, so a value
 * passes only if it made the round trip to the device. Site information changes nothing, so it is
 * checked while its dialog is still open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.Dialogs.Settings;
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The settings dialogs of the main toolbar: each loads a unit read from the device, takes a change through
    /// its controls and saves it; the change is sent to the device and read back on a new connection.
    /// </summary>
    public class SettingsDialogTests
    {
        [Fact]
        public void SiteInformationShowsTheSelectedUnit()
        {
            // The using blocks unwind inner first, so the form is disposed while the device it is
            // connected to still exists.
            using (TestDevice device = new TestDevice())
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                // WithModal runs the click that opens the modal dialog and hands the dialog to the
                // lambda; setting DialogResult closes the modal form, which lets the click return.
                TestSupport.WithModal(() => TestSupport.ClickTool(form, "SiteInformation"), dialog =>
                {
                    ListView list = TestSupport.Find<ListView>(dialog, "lvwInformation");
                    // Column 1 of the information list holds the values; they are matched against
                    // the device's own serial number and firmware version, so the dialog must have
                    // read them from the connected unit.
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == device.Server.SerialNumber);
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == device.Server.FirmwareVersion);
                    dialog.DialogResult = DialogResult.OK;
                });
            }
        }

        [Fact]
        public void SiteSettingsSavesNameAndAlias()
        {
            using (TestDevice device = new TestDevice())
            {
                // The unit comes from a new connection made after Save, so these asserts check
                // what the device holds rather than the dialog's copy.
                ArcPlusUnit unit = Edit<SiteSettings>(device, "SiteSettings", dialog =>
                {
                    TestSupport.Find<TextBox>(dialog, "txtName").Text = "Hilltop";
                    TestSupport.Find<NumericUpDown>(dialog, "nudAlias").Value = 12;
                });
                Assert.Equal("Hilltop", unit.UnitName);
                Assert.Equal(12, unit.Alias);
            }
        }

        [Fact]
        public void NetworkSettingsSavesTheAddressAndRefusesThreeNumbers()
        {
            using (TestDevice device = new TestDevice())
            {
                // Filled by the nested message box handler and checked only after Edit has
                // returned.
                string message = null;
                ArcPlusUnit unit = Edit<NetworkSettingsDialog>(device, "NetworkSettings", dialog =>
                {
                    // Three dotted numbers are refused: pressing OK raises a message box instead
                    // of closing the dialog, and the box's text is captured before its own OK
                    // dismisses it.
                    TestSupport.Find<TextBox>(dialog, "txtIpAddress").Text = "10.1.2";
                    TestSupport.WithModal(() => TestSupport.ClickButton(dialog, "OK"), box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                    // The dialog is still open after the refused OK, so a valid address can be
                    // entered; Edit's own OK then closes it.
                    TestSupport.Find<TextBox>(dialog, "txtIpAddress").Text = "10.1.2.3";
                });
                Assert.Contains("four numbers", message);
                Assert.Equal("10.1.2.3", unit.NetworkSettings.IpAddress.ToString());
            }
        }

        [Fact]
        public void TimeSettingsSavesZoneDaylightSavingAndClock()
        {
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = Edit<TimeSettings>(device, "TimeSettings", dialog =>
                {
                    ComboBox zones = TestSupport.Find<ComboBox>(dialog, "cboTimeZone");
                    // FindStringExact gives -1 when the caption is absent, which clears the
                    // selection instead of failing here; the offset assert after Edit then catches
                    // it.
                    zones.SelectedIndex = zones.FindStringExact("UTC -5:00 (EST)");
                    TestSupport.Find<CheckBox>(dialog, "chkDaylightSaving").Checked = true;
                    // With chkSetClock checked, the saved clock must come back at most one minute
                    // behind UtcNow and never ahead of it.
                    TestSupport.Find<CheckBox>(dialog, "chkSetClock").Checked = true;
                });
                Assert.Equal(TimeSpan.FromHours(-5), unit.TimeSettings.TimeZoneOffset);
                Assert.True(unit.TimeSettings.DaylightSaving);
                Assert.InRange(DateTime.UtcNow - unit.TimeSettings.Clock, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            }
        }

        [Fact]
        public void UsersSavesAnAccount()
        {
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = Edit<Users>(device, "Users", dialog =>
                {
                    // Row 1 is edited and UserList[1] is checked, so grid rows map to user slots
                    // by index.
                    DataGridViewRow row = TestSupport.Find<DataGridView>(dialog, "grdUsers").Rows[1];
                    row.Cells["colUserName"].Value = "alice";
                    row.Cells["colPassword"].Value = "secret";
                    row.Cells["colPermissions"].Value = "Operator";
                });
                Assert.Equal("alice", unit.UserList[1].UserName);
                Assert.Equal("secret", unit.UserList[1].Password);
                // Permissions is compared as the byte of the operator preset, so the grid's
                // "Operator" text must become that byte on save.
                Assert.Equal(ArcPermissions.CreateOperatorPermissions().ByteValue, unit.UserList[1].Permissions);
            }
        }

        [Fact]
        public void ApiTokensAddsAndRemovesTokens()
        {
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = Edit<ApiTokens>(device, "EditApiTokens", dialog =>
                {
                    // Each pass sets txtName and clicks Add, leaving Scada then Logger in the
                    // list.
                    foreach (string name in new[] { "Scada", "Logger" })
                    {
                        TestSupport.Find<TextBox>(dialog, "txtName").Text = name;
                        TestSupport.ClickButton(dialog, "Add");
                    }

                    // Removing item 0 leaves Logger alone; after the save it sits in slot 0 with a
                    // 32-character token, and slot 1 holds an empty token.
                    TestSupport.Find<ListView>(dialog, "lvwTokens").Items[0].Selected = true;
                    TestSupport.ClickButton(dialog, "Remove");
                });
                Assert.Equal("Logger", unit.ApiTokens[0].Name);
                Assert.Equal(32, unit.ApiTokens[0].Token.Length);
                Assert.Equal(string.Empty, unit.ApiTokens[1].Token);
            }
        }

        [Fact]
        public void EditTimerSettingsSavesNameAndDuration()
        {
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = Edit<EditTimerSettings>(device, "EditTimers", dialog =>
                {
                    // Row 3 of the grid is expected to be timer channel 3.
                    DataGridViewRow row = TestSupport.Find<DataGridView>(dialog, "grdTimers").Rows[3];
                    row.Cells["colName"].Value = "Generator";
                    // The duration cell takes a TimeSpan value directly, and the read-back
                    // compares it as one.
                    row.Cells["colDuration"].Value = TimeSpan.FromMinutes(5);
                });
                Assert.Equal("Generator", unit.TimerChannels[3].Name);
                Assert.Equal(TimeSpan.FromMinutes(5), unit.TimerChannels[3].Duration);
            }
        }

        [Fact]
        public void AlarmNotificationsSavesListNamesAndEntries()
        {
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = Edit<AlarmNotifications>(device, "AlarmNotifications", dialog =>
                {
                    // Dialout row 2 maps to list 2. The entry columns count from 1 and the lists
                    // from 0: colEntry2 lands in PhoneNumbers[1], and colEntry1 of the email grid
                    // in Addresses[0].
                    DataGridViewRow row = TestSupport.Find<DataGridView>(dialog, "grdDialout").Rows[2];
                    row.Cells["colName"].Value = "Engineers";
                    row.Cells["colEntry2"].Value = "5551234";
                    TestSupport.Find<DataGridView>(dialog, "grdEmail").Rows[0].Cells["colEntry1"].Value = "ops@example.com";
                });
                Assert.Equal("Engineers", unit.EsiSettings.DialoutLists[2].ListName);
                Assert.Equal("5551234", unit.EsiSettings.DialoutLists[2].PhoneNumbers[1].Value);
                Assert.Equal("ops@example.com", unit.EmailSettings.EmailLists[0].Addresses[0].Value);
            }
        }

        [Fact]
        public void SnmpSettingsSavesTheAgent()
        {
            using (TestDevice device = new TestDevice())
            {
                ArcPlusUnit unit = Edit<SnmpSettings>(device, "SnmpAgentSettings", dialog =>
                {
                    // Enabling the agent and its read community are saved together and read back
                    // after reconnecting.
                    TestSupport.Find<CheckBox>(dialog, "chkEnabled").Checked = true;
                    TestSupport.Find<TextBox>(dialog, "txtReadCommunity").Text = "monitor";
                });
                Assert.True(unit.SnmpAgent.Enabled);
                Assert.Equal("monitor", unit.SnmpAgent.ReadCommunity);
            }
        }

        [Fact]
        public void ChannelBanksClearedBankLosesItsNameAndChannels()
        {
            using (TestDevice device = new TestDevice())
            {
                // The first edit names bank 0 and checks status channel 0, which is expected to
                // set bit 0 of that channel's ChannelBankFlags.
                ArcPlusUnit first = Edit<ChannelBanksDialog>(device, "ChannelBanks", dialog =>
                {
                    TestSupport.Find<ListView>(dialog, "lvwBanks").Items[0].Text = "Pumps";
                    TestSupport.Find<CheckedListBox>(dialog, "clbStatus").SetItemChecked(0, true);
                });
                Assert.Equal("Pumps", first.ChannelBanks[0].Name);
                Assert.True(((ISupportsChannelBank)first.StatusChannels[0]).ChannelBankFlags.IsBitSet(0));
                // The second edit only clicks Clear; the read-back must show bank 0's name empty
                // and every flag bit of the channel cleared, so Clear removes channel membership
                // as well as the name.
                ArcPlusUnit unit = Edit<ChannelBanksDialog>(device, "ChannelBanks", dialog => TestSupport.ClickButton(dialog, "Clear"));
                Assert.Equal(string.Empty, unit.ChannelBanks[0].Name);
                Assert.Equal(0u, ((ISupportsChannelBank)unit.StatusChannels[0]).ChannelBankFlags);
            }
        }

        /// <summary>
        /// Clicks a tool of a main window connected to the device, lets change act on the dialog it opens and
        /// presses OK, saves through the Save tool, and gives the unit as a new connection reads it back.
        /// </summary>
        private static ArcPlusUnit Edit<TDialog>(TestDevice device, string tool, Action<TDialog> change) where TDialog : Form
        {
            using (MainForm form = TestSupport.ConnectMainForm(device))
            {
                TestSupport.WithModal(() => TestSupport.ClickTool(form, tool), dialog =>
                {
                    // The cast throws InvalidCastException if the tool opens a form other than
                    // TDialog.
                    change((TDialog)dialog);
                    // OK runs the dialog's own save into the form's unit; it does not send
                    // anything to the device.
                    TestSupport.ClickButton(dialog, "OK");
                });
                // Save sends the edited unit to the device; without it the read-back would show
                // the old values.
                TestSupport.ClickTool(form, "Save");
                // Disconnecting before ConnectUnit makes the returned unit a fresh read, not the
                // form's cached copy.
                TestSupport.ClickTool(form, "DisconnectAllSites");
            }

            return TestSupport.ConnectUnit(device);
        }
    }
}
