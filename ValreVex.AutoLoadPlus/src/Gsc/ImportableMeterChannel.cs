/*
 * Copies one GSC meter channel's settings onto an ArcPlus meter channel in the target unit. It
 * transfers the label, units, decimal places and the four limit values. It maps the GSC meter type
 * to an ArcPlus analog type and voltage range. The four limits' alarm settings are reduced to one
 * delay, the largest of them, and one enable flag, which is on if any limit has a severity.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.Gsc.Configuration;
using ValreVex.RemoteControls.Gsc.Protocol;

#endregion

namespace ValreVex.AutoLoadPlus.Gsc
{
    internal class ImportableMeterChannel : ImportableChannelBase<MeterChannelSettings>
    {
        /// <summary>
        /// Comes from the constructor, not from the settings, and is written to the target channel
        /// unchanged.
        /// </summary>
        public int DecimalPlaces { get; private set; }

        public ImportableMeterChannel(int channelNumber, MeterChannelSettings settings, int decimalPlaces)
            : base(channelNumber, settings)
        {
            DecimalPlaces = decimalPlaces;
        }

        protected override void Import(ArcUnit target, int channel)
        {
            // The entry is looked up by the channel index passed in, and it is used as an
            // ArcPlusMeterChannel.
            ArcPlusMeterChannel targetChannel = target.MeterChannels[channel] as ArcPlusMeterChannel;

            targetChannel.Label = Settings.ChannelLabel;
            targetChannel.Units = Settings.UnitsLabel;
            targetChannel.DecimalPlaces = DecimalPlaces;
            // Both analog inputs become Voltage and differ only in MaxVoltage. Both packed-bit
            // types become Valve and keep the channel's existing MaxVoltage. Any other meter type
            // leaves AnalogType and MaxVoltage as they were.
            switch (Settings.MeterType)
            {
                case ValreVex.RemoteControls.Gsc.Protocol.MeterType.AnalogInputLevel:
                    targetChannel.AnalogType = ValreVex.RemoteControls.ArcPlus.MeterType.Voltage;
                    targetChannel.MaxVoltage = MeterRange.AudioLevel;
                    break;
                case ValreVex.RemoteControls.Gsc.Protocol.MeterType.AnalogInput5Vdc:
                    targetChannel.AnalogType = ValreVex.RemoteControls.ArcPlus.MeterType.Voltage;
                    targetChannel.MaxVoltage = MeterRange.RawVoltage;
                    break;
                case ValreVex.RemoteControls.Gsc.Protocol.MeterType.PackedBitDi16:
                    targetChannel.AnalogType = ValreVex.RemoteControls.ArcPlus.MeterType.Valve;
                    break;
                case ValreVex.RemoteControls.Gsc.Protocol.MeterType.PackedBitDi12:
                    targetChannel.AnalogType = ValreVex.RemoteControls.ArcPlus.MeterType.Valve;
                    break;
            }
            // The ArcPlus channel holds one delay, so the longest of the four limit delays is
            // used. The cast drops fractional seconds: delays of 5, 0, 12.5 and 3 seconds give 12.
            targetChannel.AlarmDelay = (ushort)GetMaxAlarmDelay().TotalSeconds;

            // The limits are copied from lowest to highest: second lower, first lower, first
            // upper, second upper.
            targetChannel.Value2L = Settings.SecondLowerLimit.RealValue;
            targetChannel.Value1L = Settings.FirstLowerLimit.RealValue;
            targetChannel.Value1U = Settings.FirstUpperLimit.RealValue;
            targetChannel.Value2U = Settings.SecondUpperLimit.RealValue;

            targetChannel.AlarmEnable = GetAlarmEnabled();
        }

        /// <summary>
        /// Returns true as soon as one of the four limits has a severity other than None, checking
        /// them in order from second lower to second upper.
        /// </summary>
        private bool GetAlarmEnabled()
        {
            return (Settings.SecondLowerLimit.AlarmConfiguration.Severity != AlarmSeverity.None)
                    || (Settings.FirstLowerLimit.AlarmConfiguration.Severity != AlarmSeverity.None)
                    || (Settings.FirstUpperLimit.AlarmConfiguration.Severity != AlarmSeverity.None)
                    || (Settings.SecondUpperLimit.AlarmConfiguration.Severity != AlarmSeverity.None);
        }

        /// <summary>
        /// The maximum starts at TimeSpan.Zero, so if all four delays are zero the result is zero,
        /// and a negative delay can never be returned.
        /// </summary>
        private TimeSpan GetMaxAlarmDelay()
        {
            var possibleDelays = new List<TimeSpan>();
            possibleDelays.Add(Settings.SecondLowerLimit.AlarmConfiguration.AlarmDelay.ToTimespan());
            possibleDelays.Add(Settings.FirstLowerLimit.AlarmConfiguration.AlarmDelay.ToTimespan());
            possibleDelays.Add(Settings.FirstUpperLimit.AlarmConfiguration.AlarmDelay.ToTimespan());
            possibleDelays.Add(Settings.SecondUpperLimit.AlarmConfiguration.AlarmDelay.ToTimespan());

            var maxDelay = TimeSpan.Zero;
            foreach (TimeSpan possibleDelay in possibleDelays)
                if (possibleDelay > maxDelay)
                    maxDelay = possibleDelay;

            return maxDelay;
        }
    }
}
