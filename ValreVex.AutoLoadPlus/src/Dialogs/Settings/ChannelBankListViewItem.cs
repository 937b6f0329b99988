/*
 * A list view row that edits which meter, status and command channels of one ArcPlus belong to a
 * single channel bank. The constructor fills three lists with the channels whose flags have the
 * bank's index bit set. The lists can then be edited or emptied with Clear. Commit writes them
 * back to the channels and sets the bank name from the row text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Dialogs.Settings
{
    internal class ChannelBankListViewItem : ListViewItem
    {
        public ChannelBank ChannelBank { get; private set; }
        public ICollection<ISupportsChannelBank> MeterChannels { get; private set; }
        public ICollection<ISupportsChannelBank> StatusChannels { get; private set; }
        public ICollection<ISupportsChannelBank> CommandChannels { get; private set; }

        public ChannelBankListViewItem(ChannelBank channelBank)
            : base(channelBank.ToString())
        {
            MeterChannels = new List<ISupportsChannelBank>();
            StatusChannels = new List<ISupportsChannelBank>();
            CommandChannels = new List<ISupportsChannelBank>();
            // This must be set before the Initialize calls, because Initialize reads
            // ChannelBank.Index.
            ChannelBank = channelBank;

            Initialize(channelBank.MyArcPlus.MeterChannels, MeterChannels);
            Initialize(channelBank.MyArcPlus.StatusChannels, StatusChannels);
            Initialize(channelBank.MyArcPlus.CommandChannels, CommandChannels);
        }

        private void Initialize<T>(ChannelCollection<T> allChannels, ICollection<ISupportsChannelBank> bankChannels) where T : IChannel
        {
            foreach (T channel in allChannels)
            {
                // The cast goes through object because T is only constrained to IChannel; it
                // throws InvalidCastException for a channel that does not implement
                // ISupportsChannelBank.
                var supportsChannelBank = (ISupportsChannelBank)(object)channel;

                if (supportsChannelBank.ChannelBankFlags.IsBitSet(ChannelBank.Index))
                {
                    bankChannels.Add(supportsChannelBank);
                }
            }
        }

        public override string ToString()
        {
            return ChannelBank.ToString();
        }

        public void Commit()
        {
            // A bank with no channels of any kind gets an empty name, whatever text the row shows.
            if ((MeterChannels.Count + StatusChannels.Count + CommandChannels.Count) > 0)
            {
                ChannelBank.Name = Text;
            }
            else
            {
                ChannelBank.Name = "";
            }

            Commit(ChannelBank.MyArcPlus.MeterChannels, MeterChannels);
            Commit(ChannelBank.MyArcPlus.StatusChannels, StatusChannels);
            Commit(ChannelBank.MyArcPlus.CommandChannels, CommandChannels);
        }

        /// <summary>
        /// The bit is cleared on every channel before it is set on the listed ones, so channels
        /// removed from the list lose their membership.
        /// </summary>
        private void Commit<T>(ChannelCollection<T> allChannels, ICollection<ISupportsChannelBank> bankChannels) where T : IChannel
        {
            foreach (T channel in allChannels)
            {
                var supportsChannelBank = (ISupportsChannelBank)(object)channel;
                supportsChannelBank.ChannelBankFlags = supportsChannelBank.ChannelBankFlags.ClearBit(ChannelBank.Index);
            }

            foreach (var channel in bankChannels)
            {
                channel.ChannelBankFlags = channel.ChannelBankFlags.SetBit(ChannelBank.Index);
            }
        }

        /// <summary>
        /// The bank's channel flags stay unchanged until Commit runs.
        /// </summary>
        public void Clear()
        {
            MeterChannels.Clear();
            StatusChannels.Clear();
            CommandChannels.Clear();
        }
    }
}
