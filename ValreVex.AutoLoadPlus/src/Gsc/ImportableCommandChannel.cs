/*
 * Copies imported command channel settings onto an ArcPlusCommandChannel in the target unit. Relay
 * labels go to lower or raise according to RelayAIsLower, the mode is mapped between the two
 * CommandMode enums, and the duration is converted to milliseconds.
 */
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;
using ValreVex.RemoteControls.ObjectModel;
using GscCommandMode = ValreVex.RemoteControls.Gsc.Configuration.CommandMode;
using UnitCommandMode = ValreVex.RemoteControls.ObjectModel.CommandMode;

namespace ValreVex.AutoLoadPlus.Gsc
{
    internal class ImportableCommandChannel : ImportableChannelBase<CommandChannelSettings>
    {
        public bool RelayAIsLower { get; private set; }

        public ImportableCommandChannel(int channelNumber, CommandChannelSettings settings, bool relayAIsLower) : base(channelNumber, settings)
        {
            RelayAIsLower = relayAIsLower;
        }

        protected override void Import(ArcUnit target,int channel)
        {
            // Indexes the unit's command channels by the absolute channel number computed in
            // ImportTo.
            var targetChannel = target.CommandChannels[channel] as ArcPlusCommandChannel;

            if(RelayAIsLower)
            {
                targetChannel.LowerLabel = Settings.ALabel;
                targetChannel.RaiseLabel = Settings.BLabel;
            }
            else
            {
                targetChannel.LowerLabel = Settings.BLabel;
                targetChannel.RaiseLabel = Settings.ALabel;
            }

            // Only Normal and Momentary are mapped, so any other mode leaves the target's existing
            // Mode unchanged.
            switch(Settings.Mode)
            {
                case GscCommandMode.Normal:
                    targetChannel.Mode = UnitCommandMode.Normal;
                    break;

                case GscCommandMode.Momentary:
                    targetChannel.Mode = UnitCommandMode.Momentary;
                    break;
            }

            // TotalMilliseconds is a double, so the cast drops fractional milliseconds; for
            // example, 2.0004 seconds becomes 2000.
            targetChannel.CommandDuration = (uint)Settings.Duration.ToTimespan().TotalMilliseconds;
        }
    }
}
