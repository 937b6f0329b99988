// Stand-in for the macro command parameters of ValreVex.RemoteControls.ArcPlus.Macros.
//
// Byte code of a parameter value (little-endian): byte 1 byte; ushort, short 2 bytes; int, float
// 4 bytes; Date int32 days since ArcTime.ZeroDate; Time int32 seconds of the day; TimeSpan and
// CommandDuration int32 milliseconds; EsiPhrase a count byte then one byte per word; TypedValue
// 5 bytes and ValueComparison 11 bytes (see TypedValue.Write).
using System;
using System.Globalization;
using System.IO;
using ValreVex.Core.IO;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ObjectModel;
using ValreVex.RemoteControls.ObjectModel.Macros;

namespace ValreVex.RemoteControls.ArcPlus.Macros
{
    /// <summary>
    /// A parameter of a <see cref="MacroCommand"/>: its type, byte code and text.
    /// </summary>
    internal abstract class MacroParameter : IMacroParameter
    {
        protected MacroParameter(ParameterType type, MacroCommand command)
        {
            ParameterType = type;
            Command = command;
        }

        public ParameterType ParameterType { get; }

        public IMacroCommand MyCommand
        {
            get { return Command; }
        }

        internal MacroCommand Command { get; }

        internal abstract void Read(ByteCursor cursor);

        internal abstract void Write(BinaryWriter writer);

        /// <summary>
        /// A parameter of the value type the parameter type calls for, with its default value
        /// (Site: the macro's own unit; InputChannelType: Status; PulseRatio: 1).
        /// </summary>
        internal static MacroParameter Create(ParameterType type, MacroCommand command)
        {
            switch (type)
            {
                case ParameterType.Site:
                    return new MacroParameter<ushort>(type, command, (ushort)(command.Macro.MyUnit?.Alias ?? 0));
                case ParameterType.PositiveNegativeUserReal:
                    return new MacroParameter<short>(type, command, 0);
                case ParameterType.Threshold:
                    return new MacroParameter<int>(type, command, 0);
                case ParameterType.Limit:
                    return new MacroParameter<float>(type, command, 0);
                case ParameterType.Date:
                case ParameterType.Time:
                    return new MacroParameter<DateTime>(type, command, ArcTime.ZeroDate);
                case ParameterType.TimeSpan:
                case ParameterType.CommandDuration:
                    return new MacroParameter<TimeSpan>(type, command, System.TimeSpan.Zero);
                case ParameterType.EsiPhrase:
                    return new MacroParameter<EsiPhrase>(type, command, Esi.EsiPhrase.Empty);
                case ParameterType.LeftSideTypedValue:
                case ParameterType.CompareRight:
                    return new MacroParameter<TypedValue>(type, command, null);
                case ParameterType.ValueComparison:
                    return new MacroParameter<ValueComparison>(type, command, null);
                case ParameterType.InputChannelType:
                case ParameterType.PulseRatio:
                    return new MacroParameter<byte>(type, command, 1);
                default:
                    return new MacroParameter<byte>(type, command, 0);
            }
        }
    }

    /// <summary>
    /// A parameter holding a value of type T.
    /// </summary>
    internal sealed class MacroParameter<T> : MacroParameter, IMacroParameterValue<T>
    {
        public MacroParameter(ParameterType type, MacroCommand command, T value)
            : base(type, command)
        {
            Value = value;
        }

        public T Value { get; set; }

        internal override void Read(ByteCursor cursor)
        {
            object value;
            if (typeof(T) == typeof(byte))
            {
                value = cursor.ReadByte();
            }
            else if (typeof(T) == typeof(ushort))
            {
                value = cursor.ReadUInt16();
            }
            else if (typeof(T) == typeof(short))
            {
                value = (short)cursor.ReadUInt16();
            }
            else if (typeof(T) == typeof(int))
            {
                value = cursor.ReadInt32();
            }
            else if (typeof(T) == typeof(float))
            {
                value = cursor.ReadSingle();
            }
            else if (typeof(T) == typeof(DateTime))
            {
                int number = cursor.ReadInt32();
                value = ParameterType == ParameterType.Time ? ArcTime.GetDateTime((uint)number % 86400) : ArcTime.ZeroDate.AddDays(number);
            }
            else if (typeof(T) == typeof(TimeSpan))
            {
                value = System.TimeSpan.FromMilliseconds((uint)cursor.ReadInt32());
            }
            else if (typeof(T) == typeof(EsiPhrase))
            {
                var words = new byte[cursor.ReadByte()];
                for (int i = 0; i < words.Length; i++)
                {
                    words[i] = cursor.ReadByte();
                }

                value = new EsiPhrase(words);
            }
            else if (typeof(T) == typeof(TypedValue))
            {
                value = TypedValue.Read(cursor);
            }
            else
            {
                value = ValueComparison.Read(cursor);
            }

            Value = (T)value;
        }

        internal override void Write(BinaryWriter writer)
        {
            switch ((object)Value)
            {
                case byte number:
                    writer.Write(number);
                    break;
                case ushort number:
                    writer.Write(number);
                    break;
                case short number:
                    writer.Write(number);
                    break;
                case int number:
                    writer.Write(number);
                    break;
                case float number:
                    writer.Write(number);
                    break;
                case DateTime time:
                    writer.Write(ParameterType == ParameterType.Time ? (int)time.TimeOfDay.TotalSeconds : (int)(time.Date - ArcTime.ZeroDate).TotalDays);
                    break;
                case TimeSpan span:
                    writer.Write((uint)Math.Min(Math.Max(span.TotalMilliseconds, 0), uint.MaxValue));
                    break;
                case EsiPhrase phrase:
                    writer.Write((byte)phrase.Words.Count);
                    foreach (byte word in phrase.Words)
                    {
                        writer.Write(word);
                    }

                    break;
                default:
                    if (typeof(T) == typeof(TypedValue))
                    {
                        TypedValue.Write(writer, Value as TypedValue);
                    }
                    else
                    {
                        ValueComparison.Write(writer, Value as ValueComparison);
                    }

                    break;
            }
        }

        /// <summary>
        /// The value as the line's text shows it.
        /// </summary>
        public override string ToString()
        {
            object value = Value;
            int number = value is byte b ? b : -1;
            string[] strings;
            switch (ParameterType)
            {
                case ParameterType.Meter:
                case ParameterType.StatusChannel:
                case ParameterType.CommandChannel:
                case ParameterType.InputChannel:
                case ParameterType.MemoryVariable:
                case ParameterType.MacroReference:
                case ParameterType.VariableLine:
                    return (number + 1).ToString(CultureInfo.InvariantCulture);
                case ParameterType.InputChannelType:
                    return number == (int)InputChannelType.Meter ? "meter" : "status";
                case ParameterType.Operator:
                    return ValueComparison.OperatorText(number);
                case ParameterType.StatusState:
                    return number == 0 ? "off" : "on";
                case ParameterType.DayOfWeek:
                    return ((DayOfWeek)number).ToString();
                case ParameterType.Dialout:
                case ParameterType.Email:
                    return number == 255 ? "(none)" : "list " + number.ToString(CultureInfo.InvariantCulture);
                case ParameterType.Message:
                case ParameterType.AlarmMessage:
                    return "\"" + Command.GetMessageText(ParameterType, number) + "\"";
                case ParameterType.PositiveNegativeUserReal:
                    int places = Command.GetMeterDecimalPlaces();
                    return ((short)value / Math.Pow(10, places)).ToString("F" + places, CultureInfo.InvariantCulture);
                case ParameterType.Limit:
                    return ((float)value).ToString(CultureInfo.InvariantCulture);
                case ParameterType.Date:
                    return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case ParameterType.Time:
                    return ((DateTime)value).ToString("HH:mm", CultureInfo.InvariantCulture);
                case ParameterType.TimeSpan:
                    return FormatSpan((TimeSpan)value);
                case ParameterType.CommandDuration:
                    return (TimeSpan)value == System.TimeSpan.Zero ? "for the default time" : "for " + FormatSpan((TimeSpan)value);
                case ParameterType.EsiPhrase:
                    return "\"" + value + "\"";
                default:
                    if (number >= 0 && EnumerationStrings.Strings.TryGetValue(ParameterType, out strings))
                    {
                        return number < strings.Length ? strings[number] : number.ToString(CultureInfo.InvariantCulture);
                    }

                    return value == null ? "(none)" : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>"hh:mm:ss", with ".fff" when there are milliseconds.</summary>
        private static string FormatSpan(TimeSpan span)
        {
            string text = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
            return span.Milliseconds == 0 ? text : text + "." + span.Milliseconds.ToString("000", CultureInfo.InvariantCulture);
        }
    }
}
