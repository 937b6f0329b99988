// Stand-in for ValreVex.RemoteControls.ArcPlus.Macros.EnumerationStrings (display texts of
// enumerated parameter values).
using System.Collections.Generic;
using System.Linq;

namespace ValreVex.RemoteControls.ArcPlus.Macros
{
    /// <summary>
    /// Display texts of enumerated parameter values: Strings[type][i] is the text of stored value i
    /// (for InputChannelType of stored value i + 1). For Time the entries are the times of day a
    /// Daily schedule can pick (every half hour).
    /// </summary>
    public static class EnumerationStrings
    {
        public static readonly IReadOnlyDictionary<ParameterType, string[]> Strings = new Dictionary<ParameterType, string[]>
        {
            { ParameterType.AlarmSeverity, new[] { "Warning", "Critical" } },
            { ParameterType.InputChannelType, new[] { "Status", "Meter" } },
            { ParameterType.Logic, new[] { "True", "False" } },
            { ParameterType.ObjectType, new[] { "0", "1", "Current hour", "Current minute", "Current second", "Day of month", "Month", "Year" } },
            { ParameterType.Relay, new[] { "Raise", "Lower" } },
            { ParameterType.SetResetClear, new[] { "Set", "Reset", "Clear" } },
            { ParameterType.SeverityNumeric, new[] { "Normal", "Warning", "Critical" } },
            { ParameterType.Time, Enumerable.Range(0, 48).Select(i => string.Format("{0:00}:{1:00}", i / 2, i % 2 * 30)).ToArray() }
        };
    }
}
