/*
 * Builds the channel grid's column catalogue. Each entry pairs a column key with a getter and
 * setter lambda for a meter, status or command channel, plus the view keys it is listed under. The
 * enable rules at the end then make some columns depend on another column's value. The setters
 * write straight into the channel object and convert between the grid's types and the stored ones:
 * milliseconds to seconds, seconds to a time of day, enums to ints, strings to floats. The lambdas
 * are only stored here and run whenever the column collection invokes them, so fields such as
 * m_unit are read at that moment, not during construction.
 */
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ObjectModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Controls
{
    public partial class GridHost : UserControl, IChannelEditor
    {
        /// <summary>
        /// Called once from the GridHost constructor, right after InitializeComponent. Each Add
        /// registers a key, a typed getter and setter, and view keys. The AddEnableDefinition calls
        /// at the end refer to these columns by the same key strings, so renaming a key means
        /// changing it in both places.
        /// </summary>
        private void InitializeColumns()
        {
            // A new collection replaces any previous one, so the columns added below are the
            // complete set and nothing carries over from an earlier call.
            m_columns = new ChannelEditor.EditorColumnCollection();

            // Standard columns in every grid
            m_columns.Add(new ChannelEditor.ChannelNumberColumn("ChannelNumber", channel => channel + 1, // The visual column name for the ordinal counter
               "MeterChannels",
               "MeterGraph",
               "MeterAlarms",
               "MeterActions",
               "MeterAlarmActions",
               "MeterNotifications",
               "MeterDisplay",
               "MeterSpeechLabels",
               "StatusChannels",
               "StatusAlarms",
               "StatusActions",
               "StatusNotifications",
               "StatusDisplay",
               "StatusSpeechLabels",
               "Commands",
               "HiddenChannels"));
            // Listed under HiddenChannels only, while the number column above it is listed under
            // every view key.
            m_columns.Add(new ChannelEditor.ChannelHiderColumn("Hidden",
                "HiddenChannels"));

            // The first type argument fixes which channel type the lambdas receive, and the second
            // is the type of value exchanged with the cell. Label is listed under every meter view
            // and under HiddenChannels, so an edit in any of them changes the same channel
            // property.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, string>("MeterLabel",
                channel => channel.Label,
                (channel, value) => channel.Label = value,
                "MeterChannels",
                "MeterGraph",
                "MeterAlarms",
                "MeterActions",
                "MeterAlarmActions",
                "MeterNotifications",
                "MeterDisplay",
                "MeterSpeechLabels",
                "HiddenChannels"));

            // Units of measure
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, string>("UnitsLabel",
                channel => channel.Units,
                (channel, value) => channel.Units = value,
                "MeterChannels"));

            // Meter type columns
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, int>("MeterType",
                channel => (int)channel.AnalogType,
                (channel, value) => channel.AnalogType = (MeterType)value,
                false,
                "MeterChannels"));
            // The MeterRange enum is exchanged with the grid as an int. Casting the int back does
            // no range check, because C# enum casts never do, so any int the cell holds is stored
            // as is. The rule at the end enables this column only when the MeterSource binder
            // reports SupportsVoltageRange.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, int>("VoltageRange",
                channel => (int)channel.MaxVoltage,
                (channel, value) => channel.MaxVoltage = (MeterRange)value,
                false,
                "MeterChannels"));
            // Same int round trip as VoltageRange, here for MeterCalculationType. No enable rule
            // refers to this key.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, int>("SampleType",
                channel => (int)channel.CalculationType,
                (channel, value) => channel.CalculationType = (MeterCalculationType)value,
                false,
                "MeterChannels"));
            // The channel stores milliseconds, and the cell shows seconds. Example: 2500 reads as
            // 2.5, and typing 2.5 stores 2500. The uint cast truncates fractional milliseconds, so
            // 1.2345 becomes 1234.5 and is stored as 1234.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, double>("SampleTime",
                channel => channel.SampleTime / 1000d,
                (channel, value) => channel.SampleTime = (uint)(value * 1000d),
                false,
                "MeterChannels"));
            // Uses its own column class instead of ChannelColumn, and passes DecimalPlaces through
            // without conversion.
            m_columns.Add(new ChannelEditor.DecimalPlaceColumn("DecimalPlaces",
                channel => channel.DecimalPlaces,
                (channel, value) => channel.DecimalPlaces = value,
                "MeterChannels"));

            // Add button for calibration
            m_columns.Add(new ChannelEditor.CalibrateColumn("Calibrate",
                "MeterChannels"));

            // Specialized event source
            m_columns.Add(new ChannelEditor.InputChannelSourceColumn<ArcPlusMeterChannel>("MeterSource",
                channel => new InputChannelBinder(channel, PlusXChannelType.Meter, channel.ChannelNumber, m_unit.MySite.ArcPlus),
                (channel, value) => value.SaveToChannel(channel),
                "MeterChannels"));

            // Meter Graph
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, int>("GraphMinType",
                channel => (int)(channel.GraphLowValueType),
                (channel, value) => channel.GraphLowValueType = (MeterGraphValueType)value,
                "MeterGraph"));
            // The enable rule at the end lets GraphMin be edited only while the GraphMinType cell
            // holds MeterGraphValueType.Custom.
            m_columns.Add(new ChannelEditor.MeterValueColumn("GraphMin",
                channel => channel.GraphLow,
                (channel, value) => channel.GraphLow = value,
                "MeterGraph"));
            // Same int-to-enum round trip as GraphMinType. GraphMaxType gates GraphMax in the same
            // way.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, int>("GraphMaxType",
                channel => (int)(channel.GraphHighValueType),
                (channel, value) => channel.GraphHighValueType = (MeterGraphValueType)value,
                "MeterGraph"));
            // Enabled only while GraphMaxType is Custom, mirroring GraphMin.
            m_columns.Add(new ChannelEditor.MeterValueColumn("GraphMax",
                channel => channel.GraphHigh,
                (channel, value) => channel.GraphHigh = value,
                "MeterGraph"));
            // GraphInterval is stored as a MeterGraphInterval enum and exchanged as an int. It has
            // no enable rule.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, int>("GraphInterval",
                channel => (int)channel.GraphInterval,
                (channel, value) => channel.GraphInterval = (MeterGraphInterval)value,
                "MeterGraph"));


            // Add the AlarmConfiguration
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, DateTime>("MeterAlarmDelay",
                channel => DateTime.Now.Date.AddSeconds(channel.AlarmDelay),
                (channel, value) => channel.AlarmDelay =
                    (ushort)Math.Min(new TimeSpan(value.Hour, value.Minute, value.Second).TotalSeconds, UInt16.MaxValue),
                false,
                "MeterAlarms"));
            // PostAlarmPause is in milliseconds and is shown as a time on today's date. Example:
            // 1500 shows as 00:00:01.500. The setter rebuilds a TimeSpan from hour, minute and
            // second only, so the date and any sub-second part are dropped: picking that same
            // 00:00:01.500 stores 1000. The largest result, 23:59:59, is 86,399,000 ms, well below
            // UInt32.MaxValue, so the Min call never lowers it.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, DateTime>("MeterRearmDelay",
                channel => DateTime.Now.Date.AddMilliseconds(channel.PostAlarmPause),
                (channel, value) => channel.PostAlarmPause =
                    (uint)Math.Min(new TimeSpan(value.Hour, value.Minute, value.Second).TotalMilliseconds, UInt32.MaxValue),
                false,
                "MeterAlarms"));
            // Gates eight columns through the rules at the end: both alarm delays, both
            // priorities, and the warning and critical e-mail and dial-out lists.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, bool>("MeterAlarmEnable",
                channel => (channel.AlarmEnable),
                (channel, value) => channel.AlarmEnable = value,
                false,
                "MeterAlarms"));
            // Single.Parse uses the current culture and throws FormatException on text that is not
            // a number, so a bad entry fails here rather than reaching the channel. The extra
            // string argument is given to the column class unchanged.
            m_columns.Add(new ChannelEditor.MeterValueColumnLimit("LowCriticalLimit",
                channel => channel.Value2L,
                (channel, value) => channel.Value2L = Single.Parse(value), "-9999",
                "MeterAlarms"));
            // Following the key mapping, suffix 1 marks a warning limit and 2 a critical one, and
            // L marks lower and U upper. So Value1L backs LowWarningLimit.
            m_columns.Add(new ChannelEditor.MeterValueColumnLimit("LowWarningLimit",
                channel => channel.Value1L,
                (channel, value) => channel.Value1L = Single.Parse(value), "-9999",
                "MeterAlarms"));
            // The high limits pass "9999" where the low ones pass "-9999". The parse behaves the
            // same as for the low limits.
            m_columns.Add(new ChannelEditor.MeterValueColumnLimit("HighCriticalLimit",
                channel => channel.Value2U,
                (channel, value) => channel.Value2U = Single.Parse(value), "9999",
                "MeterAlarms"));
            // Value1U is the upper warning limit, matching the suffix scheme noted above.
            m_columns.Add(new ChannelEditor.MeterValueColumnLimit("HighWarningLimit",
                channel => channel.Value1U,
                (channel, value) => channel.Value1U = Single.Parse(value), "9999",
                "MeterAlarms"));
            // Disabled while MeterAlarmEnable is false, by the rule at the end.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, byte>("WarningPriority",
                channel => channel.WarningPriority,
                (channel, value) => channel.WarningPriority = value,
                "MeterAlarms"));
            // Disabled while MeterAlarmEnable is false, like WarningPriority.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, byte>("CriticalPriority",
                channel => channel.CriticalPriority,
                (channel, value) => channel.CriticalPriority = value,
                "MeterAlarms"));

            // Add the AlarmActions
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterHighCriticalAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.HighCriticalAction),
                (channel, value) => channel.HighCriticalAction = value.Value,
                "MeterActions"));
            // Each read builds a new TriggeredActionWrapper that holds the channel's unit and its
            // current action. The setter copies only value.Value back, so the wrapper is never
            // kept on the channel.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterHighWarningAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.HighWarningAction),
                (channel, value) => channel.HighWarningAction = value.Value,
                "MeterActions"));
            // Same wrapper pattern, here for NormalAction. The five columns in this run are listed
            // under MeterActions.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterNormalAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.NormalAction),
                (channel, value) => channel.NormalAction = value.Value,
                "MeterActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterLowWarningAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.LowWarningAction),
                (channel, value) => channel.LowWarningAction = value.Value,
                "MeterActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterLowCriticalAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.LowCriticalAction),
                (channel, value) => channel.LowCriticalAction = value.Value,
                "MeterActions"));
            // From this column on, the action columns are listed under MeterAlarmActions instead
            // of MeterActions, while still using the same wrapper pattern.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterHighCriticalAlarmAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.HighCriticalAlarmAction),
                (channel, value) => channel.HighCriticalAlarmAction = value.Value,
                "MeterAlarmActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterHighWarningAlarmAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.HighWarningAlarmAction),
                (channel, value) => channel.HighWarningAlarmAction = value.Value,
                "MeterAlarmActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterLowWarningAlarmAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.LowWarningAlarmAction),
                (channel, value) => channel.LowWarningAlarmAction = value.Value,
                "MeterAlarmActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterLowCriticalAlarmAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.LowCriticalAlarmAction),
                (channel, value) => channel.LowCriticalAlarmAction = value.Value,
                "MeterAlarmActions"));
            // OnlineAction and OfflineAction share the MeterAlarmActions view with the four
            // alarm-action columns above.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterOnlineAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.OnlineAction),
                (channel, value) => channel.OnlineAction = value.Value,
                "MeterAlarmActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusMeterChannel>("MeterOfflineAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.OfflineAction),
                (channel, value) => channel.OfflineAction = value.Value,
                "MeterAlarmActions"));

            // Add the NotificationConfiguration
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, byte>("CriticalEmailList",
                channel => channel.CriticalEmailList,
                (channel, value) => channel.CriticalEmailList = value,
                "MeterNotifications"));
            // A byte list number. InitializeEmailLists fills the EmailList drop-down keyed by list
            // number, with 255 as "(None)". The rule at the end disables this column while
            // MeterAlarmEnable is false.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, byte>("WarningEmailList",
                channel => channel.WarningEmailList,
                (channel, value) => channel.WarningEmailList = value,
                false,
                "MeterNotifications"));
            // Also disabled while MeterAlarmEnable is false. InitializeEmailLists builds the
            // matching DialoutList drop-down, with 255 as "(None)".
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, byte>("CriticalDialoutList",
                channel => channel.CriticalDialoutList,
                (channel, value) => channel.CriticalDialoutList = value,
                "MeterNotifications"));
            // The warning counterpart of CriticalDialoutList, gated by the same MeterAlarmEnable
            // rule.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, byte>("WarningDialoutList",
                channel => channel.WarningDialoutList,
                (channel, value) => channel.WarningDialoutList = value,
                false,
                "MeterNotifications"));
            // EmailWhenInactive has no enable rule, so it stays editable even when alarms are off.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusMeterChannel, bool>("MeterEmailWhenInactive",
                channel => channel.EmailWhenInactive,
                (channel, value) => channel.EmailWhenInactive = value,
                false,
                "MeterNotifications"));

            // Meter Display Configuration
            m_columns.Add(new ChannelEditor.MeterValueColumn("MinValue",
                channel => channel.MinimumValue,
                (channel, value) => channel.MinimumValue = value,
                "MeterDisplay"));
            // Uses the same MeterValueColumn class as GraphMin and GraphMax, but with no enable
            // rule, so it is always editable.
            m_columns.Add(new ChannelEditor.MeterValueColumn("MaxValue",
                channel => channel.MaximumValue,
                (channel, value) => channel.MaximumValue = value,
                "MeterDisplay"));
            // Follows the limit suffix scheme: Low2 is the low critical colour and Low1 the low
            // warning colour.
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusMeterChannel>("LowCriticalLimitColor",
                channel => channel.ColorIndexLow2,
                (channel, value) => channel.ColorIndexLow2 = value,
                "MeterDisplay"));
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusMeterChannel>("LowWarningLimitColor",
                channel => channel.ColorIndexLow1,
                (channel, value) => channel.ColorIndexLow1 = value,
                "MeterDisplay"));
            // ColorIndexNormal is the only display colour without a limit suffix.
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusMeterChannel>("NormalColor",
                channel => channel.ColorIndexNormal,
                (channel, value) => channel.ColorIndexNormal = value,
                "MeterDisplay"));
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusMeterChannel>("HighWarningLimitColor",
                channel => channel.ColorIndexHigh1,
                (channel, value) => channel.ColorIndexHigh1 = value,
                "MeterDisplay"));
            // High2 backs the high critical colour, matching Value2U for HighCriticalLimit.
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusMeterChannel>("HighCriticalLimitColor",
                channel => channel.ColorIndexHigh2,
                (channel, value) => channel.ColorIndexHigh2 = value,
                "MeterDisplay"));

            // Speech Tags
            m_columns.Add(new ChannelEditor.SpeechLabelColumn<ArcPlusMeterChannel>("MeterSpeechLabel",
                channel => channel.EsiLabel,
                (channel, value) => channel.EsiLabel = value,
                4, "MeterSpeechLabels"));
            // EsiUnitsLabel is a separate property from the Units text behind UnitsLabel, so
            // editing one leaves the other unchanged.
            m_columns.Add(new ChannelEditor.SpeechLabelColumn<ArcPlusMeterChannel>("MeterUnitsSpeechLabel",
                channel => channel.EsiUnitsLabel,
                (channel, value) => channel.EsiUnitsLabel = value,
                2, "MeterSpeechLabels"));

            #region Status units

            // The following are used for different ChannelBase types.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, string>("StatusOnLabel",
                channel => channel.LabelOn,
                (channel, value) => channel.LabelOn = value,
                "StatusChannels",
                "StatusAlarms",
                "StatusActions",
                "StatusNotifications",
                "StatusDisplay",
                "StatusSpeechLabels",
                "HiddenChannels"));
            // Like StatusOnLabel, listed under every status view and under HiddenChannels, so the
            // off label is visible wherever the on label is.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, string>("StatusOffLabel",
                channel => channel.LabelOff,
                (channel, value) => channel.LabelOff = value,
                "StatusChannels",
                "StatusAlarms",
                "StatusActions",
                "StatusNotifications",
                "StatusDisplay",
                "StatusSpeechLabels",
                "HiddenChannels"));
            // A plain bool passthrough, listed only under StatusChannels.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, bool>("InvertStatus",
                channel => channel.Invert,
                (channel, value) => channel.Invert = value,
                "StatusChannels"));
            // StatusCalculationType is exchanged as an int, like the meter SampleType, but it is a
            // separate enum on a different channel type.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, int>("StatusSampleType",
                channel => (int)channel.CalculationType,
                (channel, value) => channel.CalculationType = (StatusCalculationType)value,
                false,
                "StatusChannels"));
            // Snaps the time to a multiple of 250 ms. Example: 1.3 s gives 1300 / 250 = 5.2, which
            // rounds to 5 and stores 1250. Math.Round sends midpoints to the even neighbour by
            // default, so 1.125 s (4.5) stores 1000 while 1.375 s (5.5) stores 1500. Reading
            // divides by 1000, so 1250 shows as 1.25.
            m_columns.Add(new ChannelEditor.StatusSampleTimeColumn("StatusSampleTime",
                channel => channel.SampleTime / 1000D,
                (channel, value) => channel.SampleTime = (UInt32)(Math.Round(value * 1000 / 250) * 250),
                "StatusChannels"));
            // Reaches the ArcPlus object through the channel's own unit, while MeterSource uses
            // the control's m_unit field. Both are read only when the getter runs.
            m_columns.Add(new ChannelEditor.InputChannelSourceColumn<ArcPlusStatusChannel>("StatusSource",
                channel => new InputChannelBinder(channel, PlusXChannelType.Status, channel.ChannelNumber, channel.MyUnit.MySite.ArcPlus),
                (channel, value) => value.SaveToChannel(channel),
                "StatusChannels"));

            // Alarm Configuration
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, int>("StatusAlarmBehavior",
                channel => (int)channel.AlarmBehavior,
                (channel, value) => channel.AlarmBehavior = (StatusAlarmBehavior)value,
                "StatusAlarms"));
            // Same seconds-as-time conversion as MeterAlarmDelay. Picking 20:00:00 gives 72000 s,
            // which is above UInt16.MaxValue, so 65535 is stored and reads back as 18:12:15. It is
            // disabled when StatusAlarmBehavior is Immediate.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, DateTime>("StatusAlarmDelay",
                channel => DateTime.Now.Date.AddSeconds(channel.AlarmDelay),
                (channel, value) => channel.AlarmDelay =
                    (ushort)Math.Min(new TimeSpan(value.Hour, value.Minute, value.Second).TotalSeconds, UInt16.MaxValue),
                "StatusAlarms"));
            // OffDelay uses the same seconds conversion and 65535 cap as StatusAlarmDelay. No
            // enable rule refers to this key, so it stays editable under Immediate.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, DateTime>("StatusOffTime",
                channel => DateTime.Now.Date.AddSeconds(channel.OffDelay),
                (channel, value) => channel.OffDelay =
                    (ushort)Math.Min(new TimeSpan(value.Hour, value.Minute, value.Second).TotalSeconds, UInt16.MaxValue),
                "StatusAlarms"));
            // Same millisecond conversion as MeterRearmDelay: sub-second parts are dropped on
            // write. It is disabled when the behaviour is Immediate.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, DateTime>("StatusRearmDelay",
                channel => DateTime.Now.Date.AddMilliseconds(channel.PostAlarmPause),
                (channel, value) => channel.PostAlarmPause =
                    (uint)Math.Min(new TimeSpan(value.Hour, value.Minute, value.Second).TotalMilliseconds, UInt32.MaxValue),
                "StatusAlarms"));
            // StatusSeverity is exchanged as an int. Like the other alarm settings, it is disabled
            // when StatusAlarmBehavior is Immediate.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, int>("StatusAlarmSeverity",
                channel => (int)channel.AlarmSeverity,
                (channel, value) => channel.AlarmSeverity = (StatusSeverity)value,
                "StatusAlarms"));
            // A byte passthrough, disabled under Immediate by the rules at the end.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, Byte>("StatusAlarmPriority",
                channel => channel.AlarmPriority,
                (channel, value) => channel.AlarmPriority = value,
                "StatusAlarms"));

            // Actions
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusStatusChannel>("StatusOnAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.OnAction),
                (channel, value) => channel.OnAction = value.Value,
                "StatusActions"));
            // Uses the same wrapper pattern as the meter actions. A new wrapper is built on each
            // read, and only its Value is written back.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusStatusChannel>("StatusOffAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.OffAction),
                (channel, value) => channel.OffAction = value.Value,
                "StatusActions"));
            // AlarmAction sits with the on and off actions under StatusActions, and no enable rule
            // refers to it.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusStatusChannel>("StatusAlarmAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.AlarmAction),
                (channel, value) => channel.AlarmAction = value.Value,
                "StatusActions"));
            // The status online and offline actions share the StatusActions view, unlike the meter
            // ones, which sit under MeterAlarmActions.
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusStatusChannel>("StatusOnlineAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.OnlineAction),
                (channel, value) => channel.OnlineAction = value.Value,
                "StatusActions"));
            m_columns.Add(new ChannelEditor.TriggeredActionColumn<ArcPlusStatusChannel>("StatusOfflineAction",
                channel => new ChannelEditor.TriggeredActionWrapper(channel.MyUnit, channel.OfflineAction),
                (channel, value) => channel.OfflineAction = value.Value,
                "StatusActions"));

            // NotificationConfiguration
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, byte>("StatusEmailList",
                channel => channel.AlarmEmailList,
                (channel, value) => channel.AlarmEmailList = value,
                "StatusNotifications"));
            // A byte list number, as with the meter lists. Both this and StatusEmailList are
            // disabled when StatusAlarmBehavior is Immediate.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, byte>("StatusDialoutList",
                channel => channel.AlarmDialoutList,
                (channel, value) => channel.AlarmDialoutList = value,
                "StatusNotifications"));
            // No enable rule refers to this key, so it stays editable whatever the alarm
            // behaviour.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusStatusChannel, bool>("StatusEmailWhenInactive",
                channel => channel.EmailWhenInactive,
                (channel, value) => channel.EmailWhenInactive = value,
                false,
                "StatusNotifications"));

            // Status Display
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusStatusChannel>("StatusOnColor",
                channel => channel.ColorOnIndex,
                (channel, value) => channel.ColorOnIndex = value,
                "StatusDisplay"));
            // Goes with StatusOnColor. Both are listed only under StatusDisplay.
            m_columns.Add(new ChannelEditor.ColorColumn<ArcPlusStatusChannel>("StatusOffColor",
                channel => channel.ColorOffIndex,
                (channel, value) => channel.ColorOffIndex = value,
                "StatusDisplay"));

            // Speech Tags
            m_columns.Add(new ChannelEditor.SpeechLabelColumn<ArcPlusStatusChannel>("StatusOnSpeechLabel",
                channel => channel.EsiOnMessage,
                (channel, value) => channel.EsiOnMessage = value,
                4, "StatusSpeechLabels"));
            // The on and off messages each pass the integer argument 4, the same value as
            // MeterSpeechLabel.
            m_columns.Add(new ChannelEditor.SpeechLabelColumn<ArcPlusStatusChannel>("StatusOffSpeechLabel",
                channel => channel.EsiOffMessage,
                (channel, value) => channel.EsiOffMessage = value,
                4, "StatusSpeechLabels"));
            #endregion

            #region Command units
            // CommandMode is exchanged as an int. This column both drives CommandDuration through
            // its own value and is gated by CommandSource through SupportsLatching.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusCommandChannel, int>("CommandType",
                channel => (int)channel.Mode,
                (channel, value) => channel.Mode = (CommandMode)value,
                false,
                "Commands"));
            // The uint passes through unchanged, with no unit conversion, unlike the sample-time
            // columns. Two enable rules at the end refer to it.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusCommandChannel, uint>("CommandDuration",
                channel => channel.CommandDuration,
                (channel, value) => channel.CommandDuration = value,
                false,
                "Commands"));
            // Listed under Commands and HiddenChannels, so the raise label can also be edited in
            // the hidden-channel view.
            m_columns.Add(new ChannelEditor.CommandLabelColumn<ArcPlusCommandChannel>("RaiseLabel",
                channel => channel.RaiseLabel,
                (channel, value) => channel.RaiseLabel = value,
                "Commands", "HiddenChannels"));
            // Uses the same two view keys as RaiseLabel.
            m_columns.Add(new ChannelEditor.CommandLabelColumn<ArcPlusCommandChannel>("LowerLabel",
                channel => channel.LowerLabel,
                (channel, value) => channel.LowerLabel = value,
                "Commands", "HiddenChannels"));
            // LedColor is exchanged as an int. The enum cast does not check the value.
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusCommandChannel, int>("RaiseBacklight",
                channel => (int)channel.RaiseBacklight,
                (channel, value) => channel.RaiseBacklight = (LedColor)value,
                "Commands"));
            m_columns.Add(new ChannelEditor.ChannelColumn<ArcPlusCommandChannel, int>("LowerBacklight",
                channel => (int)channel.LowerBacklight,
                (channel, value) => channel.LowerBacklight = (LedColor)value,
                "Commands"));
            // The binder is built from the channel alone, unlike InputChannelBinder. A new one is
            // made on each read and written back through SaveToChannel.
            m_columns.Add(new ChannelEditor.CommandChannelSourceColumn("CommandSource",
                channel => new CommandChannelBinder(channel),
                (channel, value) => value.SaveToChannel(channel),
                "Commands"));
            #endregion

            // Set up dependent columns
            m_columns.AddEnableDefinition("CommandDuration", "CommandType",
                value => (CommandMode)value == CommandMode.Momentary);
            // A second rule on CommandDuration. The explicit cast throws InvalidCastException if
            // the CommandSource cell holds anything but a CommandChannelBinder. How this rule
            // combines with the CommandType rule above is up to EditorColumnCollection.
            m_columns.AddEnableDefinition("CommandDuration", "CommandSource",
                value => !(((CommandChannelBinder)value).Mode == CommandOverrideMode.Manual));
            // The CommandType cell is editable only when the source binder reports
            // SupportsLatching.
            m_columns.AddEnableDefinition("CommandType", "CommandSource",
                value => ((CommandChannelBinder)value).SupportsLatching);
            // MeterType and Calibrate both depend on the same SupportsCalibration flag of the
            // MeterSource binder.
            m_columns.AddEnableDefinition("MeterType", "MeterSource",
                value => ((InputChannelBinder)value).SupportsCalibration);
            // VoltageRange depends on a different flag of the same binder, SupportsVoltageRange.
            m_columns.AddEnableDefinition("VoltageRange", "MeterSource",
                value => ((InputChannelBinder)value).SupportsVoltageRange);
            // (bool)value unboxes, so the MeterAlarmEnable cell must hold a boxed bool. A null
            // there throws NullReferenceException. The seven rules after this one use the same
            // predicate.
            m_columns.AddEnableDefinition("MeterAlarmDelay", "MeterAlarmEnable",
                value => (bool)value);
            m_columns.AddEnableDefinition("MeterRearmDelay", "MeterAlarmEnable",
                value => (bool)value);
            m_columns.AddEnableDefinition("WarningPriority", "MeterAlarmEnable",
                value => (bool)value);
            m_columns.AddEnableDefinition("CriticalPriority", "MeterAlarmEnable",
                value => (bool)value);
            // Both e-mail lists and both dial-out lists follow MeterAlarmEnable, while
            // MeterEmailWhenInactive does not.
            m_columns.AddEnableDefinition("WarningEmailList", "MeterAlarmEnable",
                value => (bool)value);
            m_columns.AddEnableDefinition("CriticalEmailList", "MeterAlarmEnable",
                value => (bool)value);
            m_columns.AddEnableDefinition("WarningDialoutList", "MeterAlarmEnable",
                value => (bool)value);
            m_columns.AddEnableDefinition("CriticalDialoutList", "MeterAlarmEnable",
                value => (bool)value);
            // The StatusAlarmBehavior column exchanges an int. Unboxing a boxed int straight to an
            // enum works when the enum's underlying type is int. The six rules from here on share
            // this predicate, which is true for any behaviour except Immediate.
            m_columns.AddEnableDefinition("StatusAlarmDelay", "StatusAlarmBehavior",
                value => !((StatusAlarmBehavior)value == StatusAlarmBehavior.Immediate));
            m_columns.AddEnableDefinition("StatusRearmDelay", "StatusAlarmBehavior",
                value => !((StatusAlarmBehavior)value == StatusAlarmBehavior.Immediate));
            m_columns.AddEnableDefinition("StatusAlarmPriority", "StatusAlarmBehavior",
                value => !((StatusAlarmBehavior)value == StatusAlarmBehavior.Immediate));
            m_columns.AddEnableDefinition("StatusAlarmSeverity", "StatusAlarmBehavior",
                value => !((StatusAlarmBehavior)value == StatusAlarmBehavior.Immediate));
            m_columns.AddEnableDefinition("StatusEmailList", "StatusAlarmBehavior",
                value => !((StatusAlarmBehavior)value == StatusAlarmBehavior.Immediate));
            m_columns.AddEnableDefinition("StatusDialoutList", "StatusAlarmBehavior",
                value => !((StatusAlarmBehavior)value == StatusAlarmBehavior.Immediate));
            // Unboxes the GraphMinType cell value to MeterGraphValueType. Only Custom enables
            // GraphMin.
            m_columns.AddEnableDefinition("GraphMin", "GraphMinType",
                value => (MeterGraphValueType)value == MeterGraphValueType.Custom);
            m_columns.AddEnableDefinition("GraphMax", "GraphMaxType",
                value => (MeterGraphValueType)value == MeterGraphValueType.Custom);
            // Uses the same predicate as the MeterType rule, so Calibrate and MeterType are
            // enabled or disabled together for a given source.
            m_columns.AddEnableDefinition("Calibrate", "MeterSource",
                value => ((InputChannelBinder)value).SupportsCalibration);

        }
    }
}
