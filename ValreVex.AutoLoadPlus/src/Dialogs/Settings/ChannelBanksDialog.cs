/*
 * Edits which meter, status and command channels belong to each channel bank of an ArcPlusUnit,
 * and the banks' names. Each bank is a ChannelBankListViewItem in the bank list. Each of the three
 * checked lists shows every channel of one kind, and its ticks show which of those channels are in
 * the selected bank. LoadSettings fills the channel lists before adding the banks and selecting
 * the first one, and ShowBank re-ticks the lists whenever the selection changes. Ticks changed by
 * the user go straight into the selected item's channel collections, and SaveSettings has each
 * item commit itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    /// <summary>
    /// Edits the unit's channel banks: each bank's name (edited in the list) and the meter, status and
    /// command channels in it (ticked in the three channel lists).
    /// </summary>
    public class ChannelBanksDialog : Form, IEditorDialog<ArcPlusUnit>
    {
        /// <summary>
        /// True while ShowBank sets ticks, so that clbChannels_ItemCheck ignores those changes
        /// instead of editing the bank.
        /// </summary>
        private bool m_showingBank;

        private ListView lvwBanks;
        private ColumnHeader colBank;
        private Label lblMeters;
        private CheckedListBox clbMeters;
        private Label lblStatus;
        private CheckedListBox clbStatus;
        private Label lblCommands;
        private CheckedListBox clbCommands;
        private Button btnClear;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public ChannelBanksDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main form.
        /// </summary>
        public MainForm MainForm { get; set; }

        /// <summary>
        /// Lists the unit's banks and channels, and shows the first bank.
        /// </summary>
        public void LoadSettings(ArcPlusUnit unit, NetworkManager networkManager)
        {
            FillChannels(clbMeters, unit.MeterChannels);
            FillChannels(clbStatus, unit.StatusChannels);
            FillChannels(clbCommands, unit.CommandChannels);
            foreach (ChannelBank bank in unit.ChannelBanks)
            {
                lvwBanks.Items.Add(new ChannelBankListViewItem(bank));
            }

            // Item 0 is read directly, so the unit must have at least one bank.
            lvwBanks.Items[0].Selected = true;
            ShowBank();
        }

        /// <summary>
        /// Writes every bank's name and channel flags into the unit.
        /// </summary>
        public EditorSaveResult SaveSettings(ArcPlusUnit unit)
        {
            foreach (ChannelBankListViewItem item in lvwBanks.Items)
            {
                item.Commit();
            }

            return EditorSaveResult.Default;
        }

        /// <summary>
        /// Lists the channels of one kind; the box's Tag keeps them in list order.
        /// </summary>
        private static void FillChannels(CheckedListBox box, IEnumerable<IChannel> channels)
        {
            // The Tag list holds the channels in the same order as the box items, so item index i
            // maps to Tag[i]. The cast requires every channel to implement ISupportsChannelBank.
            box.Tag = channels.Cast<ISupportsChannelBank>().ToList();
            foreach (IChannel channel in channels)
            {
                // Channel numbers are shown one-based: ChannelNumber 0 appears as "1: " followed
                // by the channel's text.
                box.Items.Add(string.Format("{0}: {1}", channel.ChannelNumber + 1, channel));
            }
        }

        /// <summary>
        /// The selected bank's channels of the kind a box lists.
        /// </summary>
        private ICollection<ISupportsChannelBank> BankChannels(CheckedListBox box)
        {
            // This reads SelectedItems[0], so it must only run while a bank is selected.
            // MultiSelect is off, so at most one bank is selected.
            ChannelBankListViewItem item = (ChannelBankListViewItem)lvwBanks.SelectedItems[0];
            return box == clbMeters ? item.MeterChannels : box == clbStatus ? item.StatusChannels : item.CommandChannels;
        }

        /// <summary>
        /// Ticks the channels of the selected bank (nothing when no bank is selected).
        /// </summary>
        private void ShowBank()
        {
            m_showingBank = true;
            foreach (CheckedListBox box in new[] { clbMeters, clbStatus, clbCommands })
            {
                box.Enabled = lvwBanks.SelectedItems.Count > 0;
                List<ISupportsChannelBank> channels = (List<ISupportsChannelBank>)box.Tag;
                for (int i = 0; i < channels.Count; i++)
                {
                    // With no bank selected, each box is disabled and every item is unticked. The
                    // && then skips BankChannels, which needs a selected bank.
                    box.SetItemChecked(i, box.Enabled && BankChannels(box).Contains(channels[i]));
                }
            }

            m_showingBank = false;
        }

        private void lvwBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowBank();
        }

        private void clbChannels_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_showingBank)
            {
                return;
            }

            CheckedListBox box = (CheckedListBox)sender;
            ISupportsChannelBank channel = ((List<ISupportsChannelBank>)box.Tag)[e.Index];
            // Removing first and adding back only when ticked means a repeated tick does not add a
            // second copy of the channel.
            BankChannels(box).Remove(channel);
            // ItemCheck fires before the check state changes, so e.NewValue, not the box's current
            // state, gives the new tick.
            if (e.NewValue == CheckState.Checked)
            {
                BankChannels(box).Add(channel);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (ChannelBankListViewItem item in lvwBanks.SelectedItems)
            {
                item.Clear();
            }

            // Re-ticking after Clear makes the lists show the cleared bank.
            ShowBank();
        }

        private void InitializeComponent()
        {
            this.lvwBanks = new ListView();
            this.colBank = new ColumnHeader();
            this.lblMeters = new Label();
            this.clbMeters = new CheckedListBox();
            this.lblStatus = new Label();
            this.clbStatus = new CheckedListBox();
            this.lblCommands = new Label();
            this.clbCommands = new CheckedListBox();
            this.btnClear = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvwBanks
            // 
            this.lvwBanks.Columns.Add(this.colBank);
            this.lvwBanks.FullRowSelect = true;
            this.lvwBanks.HeaderStyle = ColumnHeaderStyle.None;
            this.lvwBanks.HideSelection = false;
            this.lvwBanks.LabelEdit = true;
            this.lvwBanks.Location = new Point(12, 28);
            this.lvwBanks.MultiSelect = false;
            this.lvwBanks.Name = "lvwBanks";
            this.lvwBanks.Size = new Size(180, 300);
            this.lvwBanks.View = View.Details;
            this.lvwBanks.SelectedIndexChanged += new EventHandler(this.lvwBanks_SelectedIndexChanged);
            // 
            // colBank
            // 
            this.colBank.Width = 150;
            // 
            // lblMeters
            // 
            this.lblMeters.AutoSize = true;
            this.lblMeters.Location = new Point(200, 10);
            this.lblMeters.Name = "lblMeters";
            this.lblMeters.Text = "Meter channels:";
            // 
            // clbMeters
            // 
            this.clbMeters.CheckOnClick = true;
            this.clbMeters.Location = new Point(200, 28);
            this.clbMeters.Name = "clbMeters";
            this.clbMeters.Size = new Size(170, 300);
            this.clbMeters.ItemCheck += new ItemCheckEventHandler(this.clbChannels_ItemCheck);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(378, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status channels:";
            // 
            // clbStatus
            // 
            this.clbStatus.CheckOnClick = true;
            this.clbStatus.Location = new Point(378, 28);
            this.clbStatus.Name = "clbStatus";
            this.clbStatus.Size = new Size(170, 300);
            this.clbStatus.ItemCheck += new ItemCheckEventHandler(this.clbChannels_ItemCheck);
            // 
            // lblCommands
            // 
            this.lblCommands.AutoSize = true;
            this.lblCommands.Location = new Point(556, 10);
            this.lblCommands.Name = "lblCommands";
            this.lblCommands.Text = "Command channels:";
            // 
            // clbCommands
            // 
            this.clbCommands.CheckOnClick = true;
            this.clbCommands.Location = new Point(556, 28);
            this.clbCommands.Name = "clbCommands";
            this.clbCommands.Size = new Size(170, 300);
            this.clbCommands.ItemCheck += new ItemCheckEventHandler(this.clbChannels_ItemCheck);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(12, 338);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(75, 23);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(570, 338);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(651, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ChannelBanksDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(738, 373);
            this.Controls.AddRange(new Control[] { this.lvwBanks, this.lblMeters, this.clbMeters, this.lblStatus, this.clbStatus, this.lblCommands, this.clbCommands, this.btnClear, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelBanksDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Channel Banks";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
