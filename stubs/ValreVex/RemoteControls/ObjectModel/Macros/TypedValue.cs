// Stand-in for the macro value types of ValreVex.RemoteControls.ObjectModel.Macros.
using System.Globalization;
using System.IO;
using ValreVex.Core.IO;

namespace ValreVex.RemoteControls.ObjectModel.Macros
{
    /// <summary>
    /// What a <see cref="TypedValue"/> refers to (the order is the editors' list order).
    /// </summary>
    public enum MacroValueType
    {
        MeterChannel = 0,
        StatusChannel = 1,
        MemoryVariable = 2,
        Constant = 3
    }

    /// <summary>
    /// A macro operand: a meter or status channel of a site (by alias), a memory variable, or a
    /// constant. Immutable.
    /// </summary>
    public sealed class TypedValue
    {
        /// <summary>A meter or status channel (zero-based) of the site with this alias.</summary>
        public TypedValue(MacroValueType type, ushort alias, byte channel)
        {
            ValueType = type;
            Alias = alias;
            Channel = channel;
        }

        /// <summary>A memory variable (zero-based index, kept in <see cref="Channel"/>).</summary>
        public TypedValue(MacroValueType type, byte index)
        {
            ValueType = type;
            Channel = index;
        }

        public TypedValue(MacroValueType type, float constant)
        {
            ValueType = type;
            Value = constant;
        }

        public MacroValueType ValueType { get; }

        public ushort Alias { get; }

        /// <summary>Channel number, or memory variable index.</summary>
        public byte Channel { get; }

        /// <summary>The constant.</summary>
        public float Value { get; }

        public override string ToString()
        {
            switch (ValueType)
            {
                case MacroValueType.MeterChannel:
                    return string.Format(CultureInfo.InvariantCulture, "meter {0} of site {1}", Channel + 1, Alias);
                case MacroValueType.StatusChannel:
                    return string.Format(CultureInfo.InvariantCulture, "status {0} of site {1}", Channel + 1, Alias);
                case MacroValueType.MemoryVariable:
                    return string.Format(CultureInfo.InvariantCulture, "memory {0}", Channel + 1);
                default:
                    return Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Byte code, 5 bytes: the type (0xFF = no value), then alias (ushort LE) and channel, or the
        /// memory index, or the constant (float LE); unused bytes are 0.
        /// </summary>
        internal static void Write(BinaryWriter writer, TypedValue value)
        {
            writer.Write(value == null ? (byte)0xFF : (byte)value.ValueType);
            if (value != null && value.ValueType == MacroValueType.Constant)
            {
                writer.Write(value.Value);
                return;
            }

            writer.Write((ushort)(value?.Alias ?? 0));
            writer.Write((byte)(value?.Channel ?? 0));
            writer.Write((byte)0);
        }

        internal static TypedValue Read(ByteCursor cursor)
        {
            var type = (MacroValueType)cursor.ReadByte();
            if (type == MacroValueType.Constant)
            {
                return new TypedValue(type, cursor.ReadSingle());
            }

            ushort alias = cursor.ReadUInt16();
            byte channel = cursor.ReadByte();
            cursor.ReadByte();
            switch (type)
            {
                case MacroValueType.MeterChannel:
                case MacroValueType.StatusChannel:
                    return new TypedValue(type, alias, channel);
                case MacroValueType.MemoryVariable:
                    return new TypedValue(type, channel);
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// A comparison of two operands; Operator 0 "=", 1 "&lt;&gt;", 2 "&lt;", 3 "&gt;". Immutable.
    /// </summary>
    public sealed class ValueComparison
    {
        private static readonly string[] s_operators = { "=", "<>", "<", ">" };

        public ValueComparison(TypedValue left, TypedValue right, int op)
        {
            LeftValue = left;
            RightValue = right;
            Operator = op;
        }

        public TypedValue LeftValue { get; }

        public TypedValue RightValue { get; }

        public int Operator { get; }

        /// <summary>Text of an operator value ("?" when out of range).</summary>
        internal static string OperatorText(int op)
        {
            return op >= 0 && op < s_operators.Length ? s_operators[op] : "?";
        }

        public override string ToString()
        {
            return string.Format("{0} {1} {2}", (object)LeftValue ?? "(none)", OperatorText(Operator), (object)RightValue ?? "(none)");
        }

        /// <summary>Byte code, 11 bytes: left operand, operator, right operand.</summary>
        internal static void Write(BinaryWriter writer, ValueComparison value)
        {
            TypedValue.Write(writer, value?.LeftValue);
            writer.Write((byte)(value?.Operator ?? 0));
            TypedValue.Write(writer, value?.RightValue);
        }

        internal static ValueComparison Read(ByteCursor cursor)
        {
            TypedValue left = TypedValue.Read(cursor);
            int op = cursor.ReadByte();
            TypedValue right = TypedValue.Read(cursor);
            return left == null && right == null ? null : new ValueComparison(left, right, op);
        }
    }
}
