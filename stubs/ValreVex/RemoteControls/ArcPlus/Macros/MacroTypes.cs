// Stand-in for the macro enumerations and interfaces of ValreVex.RemoteControls.ArcPlus.Macros.
using System.Collections.ObjectModel;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus.Macros
{
    /// <summary>
    /// The kind of a macro command parameter; it fixes the parameter's value type (see
    /// <see cref="IMacroParameterValue{T}"/>): Site ushort (site alias), PositiveNegativeUserReal
    /// short (scaled by the Meter's decimal places), Threshold int, Limit float, Date and Time
    /// DateTime, TimeSpan and CommandDuration TimeSpan (Zero = default duration), EsiPhrase
    /// EsiPhrase, LeftSideTypedValue and CompareRight TypedValue, ValueComparison
    /// ValueComparison, every other one byte. Channels, lines, macros and memory variables are
    /// zero-based.
    /// </summary>
    public enum ParameterType
    {
        AlarmMessage,
        AlarmSeverity,
        CommandChannel,
        CommandDuration,
        CompareRight,
        Date,
        DayOfWeek,
        Dialout,
        Email,
        EmailTemplate,
        EsiPhrase,
        InputChannel,
        InputChannelType,
        LeftSideTypedValue,
        Limit,
        Logic,
        MacroReference,
        MemoryVariable,
        Message,
        Meter,
        ObjectType,
        Operator,
        PositiveNegativeUserReal,
        PulseRatio,
        RecordingCount,
        Relay,
        SetResetClear,
        SeverityNumeric,
        Site,
        StatusChannel,
        StatusState,
        Threshold,
        Time,
        TimeSpan,
        ValueComparison,

        /// <summary>A goto target line (edited as a line number shown from 1).</summary>
        VariableLine,

        /// <summary>The same as <see cref="VariableLine"/>: the goto target, under the name line renumbering looks it up by.</summary>
        LineNumber = VariableLine
    }

    /// <summary>
    /// The commands a macro line can hold; the value is the first byte of the line's code.
    /// </summary>
    public enum MacroCommandType : byte
    {
        Blank = 0,
        SendRTUCommand,
        AlarmResponse,
        SequenceAction,
        MessageDisplay,
        PerformBinaryMathExpression,
        AlternateBinaryMathExpression,
        SetMemoryVariableByMemoryVariable,
        IncrementMemoryVariable,
        SetMemoryVariableByType,
        DueToNSpecificSecondsInWindowActivateNonUserAlarmMacro,
        SetMemoryVariableByStatusChannel,
        ConfigureDialoutParameters,
        IssueCommand,
        RunMacro,
        Goto,
        GotoIfComparison,
        GotoIfDate,
        GotoIfDayOfWeek,
        GotoIfTime,
        WaitUntil,
        Delay,
        Speak,
        SendReport
    }

    /// <summary>
    /// When a macro runs by itself. The macro's Interval means: milliseconds between runs for
    /// Interval, seconds of the day for TimeOfDay, an index into
    /// EnumerationStrings.Strings[ParameterType.Time] for Daily.
    /// </summary>
    public enum MacroScheduleType
    {
        OnDemand,
        TimeOfDay,
        Interval,
        Daily
    }

    /// <summary>
    /// The channel kind of an InputChannelType parameter (stored values start at 1).
    /// </summary>
    public enum InputChannelType
    {
        Status = 1,
        Meter = 2
    }

    /// <summary>
    /// A parameter of a macro command.
    /// </summary>
    public interface IMacroParameter
    {
        ParameterType ParameterType { get; }

        IMacroCommand MyCommand { get; }
    }

    /// <summary>
    /// A parameter with its value; writing the value changes the command in place.
    /// </summary>
    public interface IMacroParameterValue<T> : IMacroParameter
    {
        T Value { get; set; }
    }

    /// <summary>
    /// One macro line decoded: its command type and live parameters. The concrete classes are
    /// ICloneable (deep copy).
    /// </summary>
    public interface IMacroCommand
    {
        MacroCommandType CommandType { get; }

        /// <summary>Zero-based line the command is stored on.</summary>
        int LineNumber { get; set; }

        IMacro MyMacro { get; }

        /// <summary>The parameters in the order the line's text shows them.</summary>
        ReadOnlyCollection<IMacroParameter> Parameters { get; }

        /// <summary>The line's code (see <see cref="CommandFactory"/>).</summary>
        byte[] GetBytes();

        /// <summary>The first parameter of that type, or null.</summary>
        IMacroParameter FindParameter(ParameterType type);

        /// <summary>
        /// The unit the command acts on: the one whose alias the Site parameter holds (null when no
        /// site of the network has it), else the macro's own unit.
        /// </summary>
        IUnit GetUnit();
    }
}
