// Stand-in for the ArC Plus channel model of ValreVex.RemoteControls.ArcPlus (meter, status and command
// channels, their sources, actions and enums). Values are kept in the unit's ArcData under
// "Meter<Property>.<channel>", "Status<Property>.<channel>" and "Command<Property>.<channel>" (the meter
// type under "MeterType_785.<channel>"); no other setting name may start with Meter, Status or Command.
using System.Runtime.CompilerServices;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus
{
    #region Interfaces and enums

    /// <summary>
    /// An input channel whose value may come from somewhere other than local hardware.
    /// </summary>
    public interface ISupportsVirtualChannel
    {
        VirtualChannelMode VirtualChannelMode { get; set; }

        /// <summary>Compiled expression (see VirtualChannels.Parser) for Macro mode.</summary>
        byte[] VirtualChannelDefinition { get; set; }
    }

    /// <summary>
    /// An input channel that can be bound to a channel of a Plus-X device.
    /// </summary>
    public interface ISupportsPlusX
    {
        byte PlusXDeviceId { get; set; }

        ushort PlusXDeviceChannel { get; set; }

        /// <summary>True while the channel is bound to a Plus-X device.</summary>
        bool PlusXInUse { get; }

        /// <summary>Unbinds the channel from its Plus-X or SNMP source (back to local hardware).</summary>
        void ClearPlusXBinding();
    }

    /// <summary>
    /// An object that can return to factory defaults.
    /// </summary>
    public interface IDefaultable
    {
        void ResetToDefaultValues();
    }

    /// <summary>
    /// A channel that can belong to channel banks (one bit per bank).
    /// </summary>
    public interface ISupportsChannelBank
    {
        uint ChannelBankFlags { get; set; }
    }

    /// <summary>
    /// Where an input channel's value comes from. Some names are aliases of the same mode.
    /// </summary>
    public enum VirtualChannelMode
    {
        /// <summary>Local PlusBus hardware.</summary>
        None = 0,
        /// <summary>A channel of a Plus-X device (PlusXDeviceId, PlusXDeviceChannel).</summary>
        PlusX = 1,
        VirtualChannelInputPlusX = PlusX,
        /// <summary>An expression over other channels (VirtualChannelDefinition).</summary>
        Macro = 2,
        VirtualChannelStaticCopy = Macro,
        /// <summary>Set by a macro.</summary>
        Service = 3,
        /// <summary>Read by the unit as SNMP manager (SnmpAsManager.MeterOids / StatusOids of the channel).</summary>
        SnmpManagerAsClient = 4,
        SNMPProxy = SnmpManagerAsClient,
        /// <summary>A value macros may write.</summary>
        Settable = 5
    }

    /// <summary>
    /// Meter input type; the grid offers 0 to 6.
    /// </summary>
    public enum MeterType
    {
        milliVolt = 0,
        /// <summary>Linear.</summary>
        Voltage = 1,
        LinearAbsolute = 2,
        LinearNegative = 3,
        Degree = 4,
        Indirect = 5,
        Squared = 6,
        Valve = 7,
        /// <summary>Computed value (virtual, SNMP or macro-set channels).</summary>
        Ac = 8
    }

    /// <summary>
    /// Meter input voltage range.
    /// </summary>
    public enum MeterRange
    {
        /// <summary>0 to 5 V.</summary>
        RawVoltage = 0,
        /// <summary>-5 to 5 V.</summary>
        AudioLevel = 1,
        /// <summary>0 to 10 V.</summary>
        ZeroToTen = 2,
        /// <summary>-10 to 10 V.</summary>
        PlusMinusTen = 3
    }

    /// <summary>
    /// How a meter combines its samples.
    /// </summary>
    public enum MeterCalculationType
    {
        Normal,
        Average,
        Minimum,
        Maximum
    }

    /// <summary>
    /// What bounds a meter graph: a critical limit, a warning limit or a value of its own.
    /// </summary>
    public enum MeterGraphValueType
    {
        Critical,
        Warning,
        Custom
    }

    /// <summary>
    /// Time span of a meter graph.
    /// </summary>
    public enum MeterGraphInterval
    {
        Minute,
        Hour
    }

    /// <summary>
    /// When a status channel alarms.
    /// </summary>
    public enum StatusAlarmBehavior
    {
        /// <summary>Alarm when on.</summary>
        OffToOnAlarm = 0,
        /// <summary>Alarm when off.</summary>
        OnToOffAlarm = 1,
        Disabled = 2,
        /// <summary>Alarm on every change, without delay or notification.</summary>
        Immediate = 3
    }

    /// <summary>
    /// Severity of a status alarm.
    /// </summary>
    public enum StatusSeverity
    {
        /// <summary>Warning.</summary>
        IsMinorSeverity = 0,
        /// <summary>Critical.</summary>
        IsMajorSeverity = 1
    }

    /// <summary>
    /// How a status channel filters its input.
    /// </summary>
    public enum StatusCalculationType
    {
        Normal,
        LowPass
    }

    /// <summary>
    /// Colour of a button backlight or front-panel LED.
    /// </summary>
    public enum LedColor
    {
        Off = 0,
        Red = 1,
        Green = 2,
        Amber = 3
    }

    /// <summary>
    /// Who drives a command relay: the unit (automatic), an operator override, or a Plus-X device
    /// (PlusXDeviceId, PlusXDeviceChannel of the command channel).
    /// </summary>
    public enum CommandOverrideMode
    {
        Automatic,
        Manual,
        PlusX
    }

    /// <summary>
    /// What a triggered action does.
    /// </summary>
    public enum TriggeredActionType
    {
        None,
        Raise,
        Lower,
        Macro,
        Timer
    }

    /// <summary>
    /// An action a channel triggers on an event: raise or lower a command channel, run a macro or
    /// start a timer (Target is the zero-based channel, macro or timer number).
    /// </summary>
    public struct TriggeredAction
    {
        public TriggeredAction(TriggeredActionType type, int target)
        {
            Type = type;
            Target = target;
        }

        public TriggeredActionType Type { get; }

        public int Target { get; }
    }

    #endregion

    #region Channels

    /// <summary>
    /// Base of the ArC Plus channels: number, unit, visibility and channel banks.
    /// </summary>
    public abstract class ArcPlusChannel : ArcDataItem, IChannel, ISupportsChannelBank
    {
        private readonly ArcUnit m_unit;

        internal ArcPlusChannel(ArcUnit unit, string prefix, int channel)
            : base(unit.ArcData, prefix, channel)
        {
            m_unit = unit;
        }

        public int ChannelNumber
        {
            get { return ItemIndex; }
        }

        /// <summary>The ArC Plus of the channel's site.</summary>
        public ArcPlusUnit MyUnit
        {
            get { return m_unit as ArcPlusUnit ?? m_unit.MySite.ArcPlus; }
        }

        public bool Visible
        {
            get { return !m_unit.IsChannelHidden(ItemIndex); }
        }

        public uint ChannelBankFlags { get { return Get(0u); } set { Set(value); } }

        protected TriggeredAction GetAction([CallerMemberName] string name = null)
        {
            return new TriggeredAction(Get(TriggeredActionType.None, name + "Type"), Get(0, name + "Target"));
        }

        protected void SetAction(TriggeredAction value, [CallerMemberName] string name = null)
        {
            Set(value.Type, name + "Type");
            Set(value.Target, name + "Target");
        }
    }

    /// <summary>
    /// Base of the input (meter and status) channels: source binding and defaults.
    /// </summary>
    public abstract class ArcPlusInputChannel : ArcPlusChannel, ISupportsVirtualChannel, ISupportsPlusX, IDefaultable
    {
        internal ArcPlusInputChannel(ArcUnit unit, string prefix, int channel)
            : base(unit, prefix, channel)
        {
        }

        public VirtualChannelMode VirtualChannelMode { get { return Get(VirtualChannelMode.None); } set { Set(value); } }

        public byte[] VirtualChannelDefinition { get { return Get(new byte[0]); } set { Set(value ?? new byte[0]); } }

        public byte PlusXDeviceId { get { return Get((byte)0); } set { Set(value); } }

        public ushort PlusXDeviceChannel { get { return Get((ushort)0); } set { Set(value); } }

        public bool PlusXInUse
        {
            get { return VirtualChannelMode == VirtualChannelMode.PlusX; }
        }

        public void ClearPlusXBinding()
        {
            VirtualChannelMode = VirtualChannelMode.None;
            PlusXDeviceId = 0;
            PlusXDeviceChannel = 0;
        }

        public virtual void ResetToDefaultValues()
        {
            SetDefaults();
        }
    }

    /// <summary>
    /// A meter (analog input) channel of an ArC Plus. Limits and values are in display units;
    /// ±9999 means no limit.
    /// </summary>
    public class ArcPlusMeterChannel : ArcPlusInputChannel, IMeterChannel
    {
        internal ArcPlusMeterChannel(ArcUnit unit, int channel)
            : base(unit, "Meter", channel)
        {
        }

        public string Label { get { return Get(""); } set { Set(value); } }

        public string Units { get { return Get(""); } set { Set(value); } }

        public MeterType AnalogType { get { return Data.Get(PidParameter.MeterType_785.ToString(), ItemIndex, MeterType.Voltage); } set { Data.Set(PidParameter.MeterType_785.ToString(), ItemIndex, value); } }

        public MeterRange MaxVoltage { get { return Get(MeterRange.RawVoltage); } set { Set(value); } }

        public MeterCalculationType CalculationType { get { return Get(MeterCalculationType.Normal); } set { Set(value); } }

        /// <summary>Milliseconds.</summary>
        public uint SampleTime { get { return Get(1000u); } set { Set(value); } }

        /// <summary>0 to 4.</summary>
        public int DecimalPlaces { get { return Get(0); } set { Set(value); } }

        public MeterGraphValueType GraphLowValueType { get { return Get(MeterGraphValueType.Custom); } set { Set(value); } }

        public MeterGraphValueType GraphHighValueType { get { return Get(MeterGraphValueType.Custom); } set { Set(value); } }

        public float GraphLow { get { return Get(0f); } set { Set(value); } }

        public float GraphHigh { get { return Get(100f); } set { Set(value); } }

        public MeterGraphInterval GraphInterval { get { return Get(MeterGraphInterval.Minute); } set { Set(value); } }

        /// <summary>Seconds.</summary>
        public ushort AlarmDelay { get { return Get((ushort)0); } set { Set(value); } }

        /// <summary>Milliseconds.</summary>
        public uint PostAlarmPause { get { return Get(0u); } set { Set(value); } }

        public bool AlarmEnable { get { return Get(false); } set { Set(value); } }

        /// <summary>Low critical limit.</summary>
        public float Value2L { get { return Get(-9999f); } set { Set(value); } }

        /// <summary>Low warning limit.</summary>
        public float Value1L { get { return Get(-9999f); } set { Set(value); } }

        /// <summary>High critical limit.</summary>
        public float Value2U { get { return Get(9999f); } set { Set(value); } }

        /// <summary>High warning limit.</summary>
        public float Value1U { get { return Get(9999f); } set { Set(value); } }

        public byte WarningPriority { get { return Get((byte)0); } set { Set(value); } }

        public byte CriticalPriority { get { return Get((byte)0); } set { Set(value); } }

        public TriggeredAction HighCriticalAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction HighWarningAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction NormalAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction LowWarningAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction LowCriticalAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction HighCriticalAlarmAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction HighWarningAlarmAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction LowWarningAlarmAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction LowCriticalAlarmAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction OnlineAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction OfflineAction { get { return GetAction(); } set { SetAction(value); } }

        /// <summary>E-mail list number (255: none).</summary>
        public byte CriticalEmailList { get { return Get((byte)255); } set { Set(value); } }

        public byte WarningEmailList { get { return Get((byte)255); } set { Set(value); } }

        /// <summary>Dial-out list number (255: none).</summary>
        public byte CriticalDialoutList { get { return Get((byte)255); } set { Set(value); } }

        public byte WarningDialoutList { get { return Get((byte)255); } set { Set(value); } }

        public bool EmailWhenInactive { get { return Get(false); } set { Set(value); } }

        public float MinimumValue { get { return Get(0f); } set { Set(value); } }

        public float MaximumValue { get { return Get(100f); } set { Set(value); } }

        /// <summary>Index into <see cref="ColorPalette.Colors"/>.</summary>
        public byte ColorIndexLow2 { get { return Get(ColorPalette.Red); } set { Set(value); } }

        public byte ColorIndexLow1 { get { return Get(ColorPalette.Yellow); } set { Set(value); } }

        public byte ColorIndexNormal { get { return Get(ColorPalette.Green); } set { Set(value); } }

        public byte ColorIndexHigh1 { get { return Get(ColorPalette.Yellow); } set { Set(value); } }

        public byte ColorIndexHigh2 { get { return Get(ColorPalette.Red); } set { Set(value); } }

        public EsiPhrase EsiLabel { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public EsiPhrase EsiUnitsLabel { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public override string ToString()
        {
            return Label;
        }
    }

    /// <summary>
    /// A status (digital input) channel of an ArC Plus.
    /// </summary>
    public class ArcPlusStatusChannel : ArcPlusInputChannel, IStatusChannel
    {
        internal ArcPlusStatusChannel(ArcUnit unit, int channel)
            : base(unit, "Status", channel)
        {
        }

        public string LabelOn { get { return Get(""); } set { Set(value); } }

        public string LabelOff { get { return Get(""); } set { Set(value); } }

        public bool Invert { get { return Get(false); } set { Set(value); } }

        public StatusCalculationType CalculationType { get { return Get(StatusCalculationType.Normal); } set { Set(value); } }

        /// <summary>Milliseconds.</summary>
        public uint SampleTime { get { return Get(250u); } set { Set(value); } }

        public StatusAlarmBehavior AlarmBehavior { get { return Get(StatusAlarmBehavior.Disabled); } set { Set(value); } }

        /// <summary>Seconds.</summary>
        public ushort AlarmDelay { get { return Get((ushort)0); } set { Set(value); } }

        /// <summary>Seconds.</summary>
        public ushort OffDelay { get { return Get((ushort)0); } set { Set(value); } }

        /// <summary>Milliseconds.</summary>
        public uint PostAlarmPause { get { return Get(0u); } set { Set(value); } }

        public StatusSeverity AlarmSeverity { get { return Get(StatusSeverity.IsMinorSeverity); } set { Set(value); } }

        public byte AlarmPriority { get { return Get((byte)0); } set { Set(value); } }

        public TriggeredAction OnAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction OffAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction AlarmAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction OnlineAction { get { return GetAction(); } set { SetAction(value); } }

        public TriggeredAction OfflineAction { get { return GetAction(); } set { SetAction(value); } }

        /// <summary>E-mail list number (255: none).</summary>
        public byte AlarmEmailList { get { return Get((byte)255); } set { Set(value); } }

        /// <summary>Dial-out list number (255: none).</summary>
        public byte AlarmDialoutList { get { return Get((byte)255); } set { Set(value); } }

        public bool EmailWhenInactive { get { return Get(false); } set { Set(value); } }

        public byte ColorOnIndex { get { return Get(ColorPalette.Green); } set { Set(value); } }

        public byte ColorOffIndex { get { return Get(ColorPalette.Red); } set { Set(value); } }

        public EsiPhrase EsiOnMessage { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        public EsiPhrase EsiOffMessage { get { return Get(EsiPhrase.Empty); } set { Set(value); } }

        /// <summary>"on / off" labels; empty when the channel has none.</summary>
        public override string ToString()
        {
            return LabelOn.Length + LabelOff.Length == 0 ? "" : LabelOn + " / " + LabelOff;
        }
    }

    /// <summary>
    /// A command (raise/lower relay) channel of an ArC Plus.
    /// </summary>
    public class ArcPlusCommandChannel : ArcPlusChannel, ICommandChannel
    {
        internal ArcPlusCommandChannel(ArcUnit unit, int channel)
            : base(unit, "Command", channel)
        {
        }

        public CommandMode Mode { get { return Get(CommandMode.Momentary); } set { Set(value); } }

        /// <summary>Milliseconds a momentary command lasts.</summary>
        public uint CommandDuration { get { return Get(1000u); } set { Set(value); } }

        public string RaiseLabel { get { return Get(""); } set { Set(value); } }

        public string LowerLabel { get { return Get(""); } set { Set(value); } }

        public LedColor RaiseBacklight { get { return Get(LedColor.Off); } set { Set(value); } }

        public LedColor LowerBacklight { get { return Get(LedColor.Off); } set { Set(value); } }

        public CommandOverrideMode OverrideMode { get { return Get(CommandOverrideMode.Automatic); } set { Set(value); } }

        public byte PlusXDeviceId { get { return Get((byte)0); } set { Set(value); } }

        public ushort PlusXDeviceChannel { get { return Get((ushort)0); } set { Set(value); } }

        /// <summary>"raise / lower" labels; empty when the channel has none.</summary>
        public override string ToString()
        {
            return RaiseLabel.Length + LowerLabel.Length == 0 ? "" : RaiseLabel + " / " + LowerLabel;
        }
    }

    #endregion
}
