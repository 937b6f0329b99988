/*
 * Maps a two-state GSC status channel onto an ArcPlus status channel. LowIsOff decides which of
 * the conditions A and B is the off state, and both labels are copied. Only one alarm direction is
 * kept. An alarm on the on condition gives OnToOffAlarm; otherwise an alarm on the off condition
 * gives OffToOnAlarm; otherwise alarms are disabled with a zero delay.
 */
#region Using Directives


using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;

#endregion

namespace ValreVex.AutoLoadPlus.Gsc
{
    internal class ImportableStatusChannel : ImportableChannelBase<StatusChannelSettings>
    {
        public bool LowIsOff { get; private set; }

        public ImportableStatusChannel(int channelNumber, StatusChannelSettings settings, bool lowIsOff)
            : base(channelNumber, settings)
        {
            LowIsOff = lowIsOff;
        }

        protected override void Import(ArcUnit target, int channel)
        {
            ArcPlusStatusChannel targetChannel = target.StatusChannels[channel] as ArcPlusStatusChannel;

            StatusCondition offCondition, onCondition;
            // When LowIsOff is true, A is off and B is on; when it is false, the two are swapped.
            if (LowIsOff)
            {
                offCondition = Settings.A;
                onCondition = Settings.B;
            }
            else
            {
                offCondition = Settings.B;
                onCondition = Settings.A;
            }

            targetChannel.LabelOff = offCondition.Label;
            targetChannel.LabelOn = onCondition.Label;

            // This check runs first, so when both conditions carry alarms, only the on condition's
            // alarm is imported.
            if (onCondition.AlarmConfiguration.Severity != AlarmSeverity.None)
            {
                // OnToOff alarms
                SetAlarmBehavior(targetChannel, onCondition.AlarmConfiguration);
                targetChannel.AlarmBehavior = StatusAlarmBehavior.OnToOffAlarm;
                return;
            }

            if (offCondition.AlarmConfiguration.Severity != AlarmSeverity.None)
            {
                // OffToOn alarms
                SetAlarmBehavior(targetChannel, offCondition.AlarmConfiguration);
                targetChannel.AlarmBehavior = StatusAlarmBehavior.OffToOnAlarm;
                return;
            }

            // No alarms
            targetChannel.AlarmBehavior = StatusAlarmBehavior.Disabled;
            // In the disabled case, AlarmSeverity keeps whatever value the channel already had.
            targetChannel.AlarmDelay = (ushort)0;
        }

        /// <summary>
        /// The delay is cut to whole seconds. Only Minor and Major change the channel's severity.
        /// This method is called only when the severity is not None.
        /// </summary>
        private void SetAlarmBehavior(ArcPlusStatusChannel channel, AlarmConfiguration configuration)
        {
            channel.AlarmDelay = (ushort)configuration.AlarmDelay.ToTimespan().TotalSeconds;
            switch (configuration.Severity)
            {
                case AlarmSeverity.Minor:
                    channel.AlarmSeverity = StatusSeverity.IsMinorSeverity;
                    break;
                case AlarmSeverity.Major:
                    channel.AlarmSeverity = StatusSeverity.IsMajorSeverity;
                    break;
            }
        }
    }
}
