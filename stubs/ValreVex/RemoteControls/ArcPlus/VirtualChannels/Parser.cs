// Stand-in for ValreVex.RemoteControls.ArcPlus.VirtualChannels.Parser (compiles and decompiles
// virtual-channel expressions).
//
// Expressions: numbers (invariant culture, e.g. 2.5), Mn (meter channel n) and Sn (status channel
// n) with one-based n, + - * / , unary minus and parentheses; spaces are ignored, letters are
// case-insensitive. Example: "(M1 + M2) / 2".
// Code (this stub's own), postfix, little-endian:
//   0x01 ushort  push meter channel (zero-based)      0x10 add       0x13 divide
//   0x02 ushort  push status channel (zero-based)     0x11 subtract  0x14 negate
//   0x03 float   push constant                        0x12 multiply
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ValreVex.Core.IO;

namespace ValreVex.RemoteControls.ArcPlus.VirtualChannels
{
    /// <summary>
    /// Compiles virtual-channel expressions to code and back to text.
    /// </summary>
    public static class Parser
    {
        private const string Operators = "+-*/";

        /// <summary>
        /// Compiles expression. On success code holds the code and notes is empty; otherwise code is
        /// empty and notes says what is wrong.
        /// </summary>
        public static bool Parse(string expression, out byte[] code, out string notes)
        {
            // Spaces are dropped before parsing, so "M 1" reads as M1 and positions in messages
            // count characters without spaces.
            var state = new ParseState((expression ?? "").Replace(" ", "").ToUpperInvariant());
            try
            {
                ParseSum(state);
                if (state.Position < state.Text.Length)
                {
                    throw new FormatException("Unexpected '" + state.Text[state.Position] + "' at position " + (state.Position + 1) + ".");
                }

                code = state.Code.ToArray();
                notes = "";
                return true;
            }
            catch (FormatException exception)
            {
                code = new byte[0];
                notes = exception.Message;
                return false;
            }
        }

        /// <summary>
        /// The expression text of code ("" for no code, "(invalid)" for code that is not an expression).
        /// </summary>
        public static string GetString(byte[] code)
        {
            if (code == null || code.Length == 0)
            {
                return "";
            }

            // Each entry: text and precedence (0 sum, 1 product, 2 negation, 3 operand).
            var stack = new Stack<Tuple<string, int>>();
            var cursor = new ByteCursor(code);
            while (!cursor.AtEnd)
            {
                byte operation = cursor.ReadByte();
                switch (operation)
                {
                    case 0x01:
                    case 0x02:
                        stack.Push(Tuple.Create((operation == 0x01 ? "M" : "S") + (cursor.ReadUInt16() + 1), 3));
                        break;
                    case 0x03:
                        stack.Push(Tuple.Create(cursor.ReadSingle().ToString("R", CultureInfo.InvariantCulture), 3));
                        break;
                    case 0x14:
                        if (stack.Count < 1)
                        {
                            return "(invalid)";
                        }

                        stack.Push(Tuple.Create("-" + Wrap(stack.Pop(), 2), 2));
                        break;
                    case 0x10:
                    case 0x11:
                    case 0x12:
                    case 0x13:
                        if (stack.Count < 2)
                        {
                            return "(invalid)";
                        }

                        int precedence = operation < 0x12 ? 0 : 1;
                        Tuple<string, int> right = stack.Pop();
                        Tuple<string, int> left = stack.Pop();
                        stack.Push(Tuple.Create(Wrap(left, precedence) + " " + Operators[operation - 0x10] + " " + Wrap(right, precedence + 1), precedence));
                        break;
                    default:
                        return "(invalid)";
                }
            }

            return stack.Count == 1 ? stack.Pop().Item1 : "(invalid)";
        }

        private static string Wrap(Tuple<string, int> operand, int minimumPrecedence)
        {
            return operand.Item2 < minimumPrecedence ? "(" + operand.Item1 + ")" : operand.Item1;
        }

        private static void ParseSum(ParseState state)
        {
            ParseProduct(state);
            while (state.Peek == '+' || state.Peek == '-')
            {
                char operation = state.Text[state.Position++];
                ParseProduct(state);
                state.Code.WriteByte((byte)(0x10 + Operators.IndexOf(operation)));
            }
        }

        private static void ParseProduct(ParseState state)
        {
            ParseOperand(state);
            while (state.Peek == '*' || state.Peek == '/')
            {
                char operation = state.Text[state.Position++];
                ParseOperand(state);
                state.Code.WriteByte((byte)(0x10 + Operators.IndexOf(operation)));
            }
        }

        private static void ParseOperand(ParseState state)
        {
            char next = state.Peek;
            int start = state.Position;
            if (next == '-')
            {
                state.Position++;
                ParseOperand(state);
                state.Code.WriteByte(0x14);
            }
            else if (next == '(')
            {
                state.Position++;
                ParseSum(state);
                if (state.Peek != ')')
                {
                    throw new FormatException("Missing ')'.");
                }

                state.Position++;
            }
            else if (next == 'M' || next == 'S')
            {
                state.Position++;
                string digits = state.ReadWhile(char.IsDigit);
                if (!ushort.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out ushort channel) || channel == 0)
                {
                    throw new FormatException("Channel number expected after '" + next + "' at position " + (start + 1) + ".");
                }

                state.Code.WriteByte(next == 'M' ? (byte)0x01 : (byte)0x02);
                state.Code.Write(BitConverter.GetBytes((ushort)(channel - 1)), 0, 2);
            }
            else
            {
                string number = state.ReadWhile(c => char.IsDigit(c) || c == '.');
                if (!float.TryParse(number, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out float value))
                {
                    throw new FormatException(start < state.Text.Length
                        ? "Unexpected '" + next + "' at position " + (start + 1) + "."
                        : "Value expected at the end.");
                }

                state.Code.WriteByte(0x03);
                state.Code.Write(BitConverter.GetBytes(value), 0, 4);
            }
        }

        private sealed class ParseState
        {
            public ParseState(string text)
            {
                Text = text;
            }

            public string Text { get; }

            public int Position { get; set; }

            public MemoryStream Code { get; } = new MemoryStream();

            public char Peek
            {
                get { return Position < Text.Length ? Text[Position] : '\0'; }
            }

            public string ReadWhile(Func<char, bool> predicate)
            {
                int start = Position;
                while (Position < Text.Length && predicate(Text[Position]))
                {
                    Position++;
                }

                return Text.Substring(start, Position - start);
            }
        }
    }
}
