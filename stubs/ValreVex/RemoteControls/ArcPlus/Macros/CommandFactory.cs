// Stand-in for the macro commands of ValreVex.RemoteControls.ArcPlus.Macros (CommandFactory and
// the command objects it makes).
//
// Byte code of a macro line (this stub's own): the MacroCommandType as one byte, then each
// parameter's value in the order of the command's text (see MacroParameter.cs for each value's
// bytes). An empty code is a Blank line; a code shorter than its command reads zeros (defaults)
// for the missing tail, extra bytes are ignored. The commands and their parameters:
//   Blank                                   (nothing)
//   SendRTUCommand                          Site, Meter, PositiveNegativeUserReal
//   AlarmResponse                           SetResetClear, AlarmMessage, SeverityNumeric, PulseRatio
//   SequenceAction                          Message
//   MessageDisplay                          Message, TimeSpan
//   PerformBinaryMathExpression             InputChannelType, InputChannel, Operator, Limit, VariableLine
//   AlternateBinaryMathExpression           MemoryVariable, Operator, Threshold, VariableLine
//   SetMemoryVariableByMemoryVariable       LeftSideTypedValue, Operator, CompareRight
//   IncrementMemoryVariable                 MemoryVariable, Threshold
//   SetMemoryVariableByType                 MemoryVariable, ObjectType
//   DueToNSpecificSecondsInWindow...        StatusChannel, StatusState, Threshold, TimeSpan, MacroReference
//   SetMemoryVariableByStatusChannel        MemoryVariable, Operator, StatusChannel
//   ConfigureDialoutParameters              AlarmSeverity, Dialout, Email
//   IssueCommand                            Site, Relay, CommandChannel, CommandDuration
//   RunMacro                                MacroReference
//   Goto                                    VariableLine
//   GotoIfComparison                        ValueComparison, VariableLine
//   GotoIfDate                              Date, VariableLine
//   GotoIfDayOfWeek                         DayOfWeek, VariableLine
//   GotoIfTime                              Time, VariableLine
//   WaitUntil                               ValueComparison, Logic
//   Delay                                   TimeSpan
//   Speak                                   EsiPhrase, RecordingCount
//   SendReport                              EmailTemplate, Email
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using ValreVex.Core.IO;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus.Macros
{
    /// <summary>
    /// Makes macro commands from a line's code or by type.
    /// </summary>
    public static class CommandFactory
    {
        /// <summary>Title, text ({n} = parameter n) and parameters of each command.</summary>
        private static readonly Dictionary<MacroCommandType, Tuple<string, string, ParameterType[]>> s_commands =
            new Dictionary<MacroCommandType, Tuple<string, string, ParameterType[]>>
        {
            { MacroCommandType.Blank, Command("(blank)", "") },
            { MacroCommandType.SendRTUCommand, Command("Set a meter of a site", "On site {0} set meter {1} to {2}", ParameterType.Site, ParameterType.Meter, ParameterType.PositiveNegativeUserReal) },
            { MacroCommandType.AlarmResponse, Command("User alarm", "{0} user alarm {1} severity {2} priority {3}", ParameterType.SetResetClear, ParameterType.AlarmMessage, ParameterType.SeverityNumeric, ParameterType.PulseRatio) },
            { MacroCommandType.SequenceAction, Command("Log a message", "Log {0}", ParameterType.Message) },
            { MacroCommandType.MessageDisplay, Command("Display a message", "Display {0} for {1}", ParameterType.Message, ParameterType.TimeSpan) },
            { MacroCommandType.PerformBinaryMathExpression, Command("Compare a channel with a limit", "If {0} channel {1} {2} {3} goto line {4}", ParameterType.InputChannelType, ParameterType.InputChannel, ParameterType.Operator, ParameterType.Limit, ParameterType.VariableLine) },
            { MacroCommandType.AlternateBinaryMathExpression, Command("Compare a memory variable", "If memory {0} {1} {2} goto line {3}", ParameterType.MemoryVariable, ParameterType.Operator, ParameterType.Threshold, ParameterType.VariableLine) },
            { MacroCommandType.SetMemoryVariableByMemoryVariable, Command("Set a value", "Set {0} {1} {2}", ParameterType.LeftSideTypedValue, ParameterType.Operator, ParameterType.CompareRight) },
            { MacroCommandType.IncrementMemoryVariable, Command("Increment a memory variable", "Increment memory {0} by {1}", ParameterType.MemoryVariable, ParameterType.Threshold) },
            { MacroCommandType.SetMemoryVariableByType, Command("Set a memory variable", "Set memory {0} to {1}", ParameterType.MemoryVariable, ParameterType.ObjectType) },
            { MacroCommandType.DueToNSpecificSecondsInWindowActivateNonUserAlarmMacro, Command("Status held within a time window", "If status {0} is {1} for {2} seconds within {3} run macro {4}", ParameterType.StatusChannel, ParameterType.StatusState, ParameterType.Threshold, ParameterType.TimeSpan, ParameterType.MacroReference) },
            { MacroCommandType.SetMemoryVariableByStatusChannel, Command("Copy a status channel", "Set memory {0} {1} status {2}", ParameterType.MemoryVariable, ParameterType.Operator, ParameterType.StatusChannel) },
            { MacroCommandType.ConfigureDialoutParameters, Command("Configure alarm notification", "Notify {0} alarms to dialout {1} and email {2}", ParameterType.AlarmSeverity, ParameterType.Dialout, ParameterType.Email) },
            { MacroCommandType.IssueCommand, Command("Issue a command", "On site {0} {1} command {2} {3}", ParameterType.Site, ParameterType.Relay, ParameterType.CommandChannel, ParameterType.CommandDuration) },
            { MacroCommandType.RunMacro, Command("Run a macro", "Run macro {0}", ParameterType.MacroReference) },
            { MacroCommandType.Goto, Command("Goto a line", "Goto line {0}", ParameterType.VariableLine) },
            { MacroCommandType.GotoIfComparison, Command("Compare values", "If {0} goto line {1}", ParameterType.ValueComparison, ParameterType.VariableLine) },
            { MacroCommandType.GotoIfDate, Command("Check the date", "If date is {0} goto line {1}", ParameterType.Date, ParameterType.VariableLine) },
            { MacroCommandType.GotoIfDayOfWeek, Command("Check the day", "If day is {0} goto line {1}", ParameterType.DayOfWeek, ParameterType.VariableLine) },
            { MacroCommandType.GotoIfTime, Command("Check the time", "If time is after {0} goto line {1}", ParameterType.Time, ParameterType.VariableLine) },
            { MacroCommandType.WaitUntil, Command("Wait for a condition", "Wait until {0} is {1}", ParameterType.ValueComparison, ParameterType.Logic) },
            { MacroCommandType.Delay, Command("Wait", "Wait {0}", ParameterType.TimeSpan) },
            { MacroCommandType.Speak, Command("Speak a phrase", "Speak {0} {1} times", ParameterType.EsiPhrase, ParameterType.RecordingCount) },
            { MacroCommandType.SendReport, Command("E-mail a report", "E-mail report {0} to {1}", ParameterType.EmailTemplate, ParameterType.Email) }
        };

        /// <summary>
        /// Decodes a line's code (null or empty: a Blank command); FormatException for an unknown
        /// command byte.
        /// </summary>
        public static IMacroCommand Create(ArcPlusMacro macro, byte[] code, int lineNumber)
        {
            var cursor = new ByteCursor(code);
            var type = (MacroCommandType)cursor.ReadByte();
            if (!s_commands.ContainsKey(type))
            {
                throw new FormatException(string.Format("Unknown macro command {0} on line {1}.", (byte)type, lineNumber + 1));
            }

            var command = new MacroCommand(macro, type, lineNumber, s_commands[type].Item2, s_commands[type].Item3);
            foreach (MacroParameter parameter in command.Parameters)
            {
                parameter.Read(cursor);
            }

            return command;
        }

        /// <summary>
        /// A command of that type with default parameter values.
        /// </summary>
        public static IMacroCommand Create(ArcPlusMacro macro, MacroCommandType type, int lineNumber)
        {
            return new MacroCommand(macro, type, lineNumber, s_commands[type].Item2, s_commands[type].Item3);
        }

        /// <summary>
        /// A short description of a command type (for choosing one).
        /// </summary>
        public static string GetTitle(MacroCommandType type)
        {
            return s_commands[type].Item1;
        }

        private static Tuple<string, string, ParameterType[]> Command(string title, string text, params ParameterType[] parameters)
        {
            return Tuple.Create(title, text, parameters);
        }
    }

    /// <summary>
    /// A macro command: its type, line, parameters, byte code and text.
    /// </summary>
    internal sealed class MacroCommand : IMacroCommand, ICloneable
    {
        private readonly string m_text;

        public MacroCommand(ArcPlusMacro macro, MacroCommandType type, int lineNumber, string text, ParameterType[] parameters)
        {
            Macro = macro;
            CommandType = type;
            LineNumber = lineNumber;
            m_text = text;
            Parameters = Array.AsReadOnly(parameters.Select(p => (IMacroParameter)MacroParameter.Create(p, this)).ToArray());
        }

        public MacroCommandType CommandType { get; }

        public int LineNumber { get; set; }

        public IMacro MyMacro
        {
            get { return Macro; }
        }

        public ReadOnlyCollection<IMacroParameter> Parameters { get; }

        internal ArcPlusMacro Macro { get; }

        public byte[] GetBytes()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((byte)CommandType);
                foreach (MacroParameter parameter in Parameters)
                {
                    parameter.Write(writer);
                }

                writer.Flush();
                return stream.ToArray();
            }
        }

        public IMacroParameter FindParameter(ParameterType type)
        {
            return Parameters.FirstOrDefault(p => p.ParameterType == type);
        }

        public IUnit GetUnit()
        {
            ArcPlusUnit own = Macro.MyUnit;
            var site = FindParameter(ParameterType.Site) as IMacroParameterValue<ushort>;
            if (site == null || own == null || own.Alias == site.Value)
            {
                return own as IUnit;
            }

            ArcPlusNetwork network = (own as IUnit)?.MySite?.MyNetwork;
            if (network != null)
            {
                using (network.Sites.CreateReaderLock())
                {
                    foreach (IRemoteControlSite candidate in network.Sites)
                    {
                        if (candidate is ArcSite arcSite && arcSite.ArcPlus != null && arcSite.ArcPlus.Alias == site.Value)
                        {
                            return arcSite.ArcPlus as IUnit;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A deep copy (through the byte code).
        /// </summary>
        public object Clone()
        {
            return CommandFactory.Create(Macro, GetBytes(), LineNumber);
        }

        /// <summary>
        /// The line as shown and printed: its one-based number and the command's text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,3}: {1}", LineNumber + 1, string.Format(m_text, Parameters.Cast<object>().ToArray()));
        }

        /// <summary>
        /// The text of a message slot of the command's unit (alarm messages for AlarmMessage).
        /// </summary>
        internal string GetMessageText(ParameterType type, int index)
        {
            ArcPlusUnit unit = Macro.MyUnit;
            IUserMessageCollection messages = type == ParameterType.AlarmMessage ? unit?.AlarmUserMessages : unit?.MacroMessages;
            return messages == null ? "message " + (index + 1) : messages.GetMessageText(index);
        }

        /// <summary>
        /// Decimal places of the command's Meter on the command's unit (0 when unknown).
        /// </summary>
        internal int GetMeterDecimalPlaces()
        {
            IUnit unit = GetUnit();
            var meter = FindParameter(ParameterType.Meter) as IMacroParameterValue<byte>;
            return unit?.MeterChannels != null && meter != null && meter.Value < unit.MeterChannels.Count
                ? unit.MeterChannels[meter.Value].DecimalPlaces
                : 0;
        }
    }
}
