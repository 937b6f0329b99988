// Stand-in for ValreVex.RemoteControls.ArcPlus.ArcPlusMacro (a macro slot of an ArC Plus unit) and
// its lines.
//
// A macro's values live in its unit's ArcData (n = MacroNumber, zero-based):
//   "MacroName.n" string, "MacroRunLabel.n" string, "MacroStopLabel.n" string,
//   "MacroEsiLabel.n" EsiPhrase (its text), "MacroScheduleType.n" MacroScheduleType (by name),
//   "MacroRunAtStartup.n" bool, "MacroInterval.n" uint, "MacroFlowchart.n" bool (read only),
//   "MacroLine.<n * 100 + line>" byte[] (hex) the line's code (see CommandFactory); absent = blank.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.Macros;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// A macro slot of an ArC Plus unit; every property reads and writes the unit's ArcData, so
    /// edits mark the unit changed. An empty name means an unused slot.
    /// </summary>
    public class ArcPlusMacro : Macro<ArcPlusUnit>
    {
        /// <summary>Lines per macro.</summary>
        public const int MaxLines = 100;

        public ArcPlusMacro(ArcPlusUnit unit, int macroNumber)
            : base(unit, macroNumber)
        {
            Lines = Array.AsReadOnly(Enumerable.Range(0, MaxLines).Select(i => new MacroLine(this, i)).ToArray());
        }

        public override string Name
        {
            get { return Data.Get("MacroName", MacroNumber, ""); }
            set { Data.Set("MacroName", MacroNumber, value ?? ""); }
        }

        public string RunLabel
        {
            get { return Data.Get("MacroRunLabel", MacroNumber, ""); }
            set { Data.Set("MacroRunLabel", MacroNumber, value ?? ""); }
        }

        public string StopLabel
        {
            get { return Data.Get("MacroStopLabel", MacroNumber, ""); }
            set { Data.Set("MacroStopLabel", MacroNumber, value ?? ""); }
        }

        /// <summary>The spoken name.</summary>
        public EsiPhrase EsiLabel
        {
            get { return Data.Get("MacroEsiLabel", MacroNumber, EsiPhrase.Empty); }
            set { Data.Set("MacroEsiLabel", MacroNumber, value ?? EsiPhrase.Empty); }
        }

        public MacroScheduleType ScheduleType
        {
            get { return Data.Get("MacroScheduleType", MacroNumber, MacroScheduleType.OnDemand); }
            set { Data.Set("MacroScheduleType", MacroNumber, value); }
        }

        public bool RunAtStartup
        {
            get { return Data.Get("MacroRunAtStartup", MacroNumber, false); }
            set { Data.Set("MacroRunAtStartup", MacroNumber, value); }
        }

        /// <summary>Meaning depends on <see cref="ScheduleType"/> (see MacroScheduleType).</summary>
        public uint Interval
        {
            get { return Data.Get("MacroInterval", MacroNumber, 0u); }
            set { Data.Set("MacroInterval", MacroNumber, value); }
        }

        /// <summary>True for a macro made as a flowchart by another editor (not editable here).</summary>
        public bool IsFlowchart
        {
            get { return Data.Get("MacroFlowchart", MacroNumber, false); }
        }

        /// <summary>The <see cref="MaxLines"/> lines in order.</summary>
        public ReadOnlyCollection<MacroLine> Lines { get; }

        internal ArcData Data
        {
            get { return MyUnit.ArcData; }
        }

        /// <summary>
        /// Whether a schedule is allowed: on demand always (with or without run at startup); the
        /// others not at startup and with Interval a second of the day (TimeOfDay), at least 1000 ms
        /// (Interval) or a Daily time index.
        /// </summary>
        public static bool IsValid(MacroScheduleType scheduleType, bool runAtStartup, uint interval)
        {
            switch (scheduleType)
            {
                case MacroScheduleType.OnDemand:
                    return true;
                case MacroScheduleType.TimeOfDay:
                    return !runAtStartup && interval < 86400;
                case MacroScheduleType.Interval:
                    return !runAtStartup && interval >= 1000;
                case MacroScheduleType.Daily:
                    return !runAtStartup && interval < EnumerationStrings.Strings[ParameterType.Time].Length;
                default:
                    return false;
            }
        }

        /// <summary>Blanks every line.</summary>
        public void Clear()
        {
            foreach (MacroLine line in Lines)
            {
                line.Code = null;
            }
        }

        /// <summary>"number: name" (one-based), or "" for an unused slot.</summary>
        public override string ToString()
        {
            string name = Name;
            return string.IsNullOrEmpty(name) ? "" : string.Format("{0}: {1}", MacroNumber + 1, name);
        }
    }

    /// <summary>
    /// One line of an <see cref="ArcPlusMacro"/>: its code, kept in the unit's ArcData.
    /// </summary>
    public sealed class MacroLine
    {
        private readonly ArcPlusMacro m_macro;

        internal MacroLine(ArcPlusMacro macro, int lineNumber)
        {
            m_macro = macro;
            LineNumber = lineNumber;
        }

        /// <summary>Zero-based.</summary>
        public int LineNumber { get; }

        /// <summary>The line's code (empty when blank); null or a Blank code blanks the line.</summary>
        public byte[] Code
        {
            get
            {
                return m_macro.Data.Get("MacroLine", Key, new byte[0]);
            }

            set
            {
                bool blank = value == null || value.Length == 0 || value[0] == (byte)MacroCommandType.Blank;
                if (!blank || !IsBlank)
                {
                    m_macro.Data.Set("MacroLine", Key, blank ? null : value);
                }
            }
        }

        public bool IsBlank
        {
            get
            {
                byte[] code = Code;
                return code.Length == 0 || code[0] == (byte)MacroCommandType.Blank;
            }
        }

        private int Key
        {
            get { return m_macro.MacroNumber * ArcPlusMacro.MaxLines + LineNumber; }
        }
    }
}
