// Stand-in for ValreVex.Core.ApplicationEvents.ApplicationLog (the application's error log).
using System;
using System.Diagnostics;

namespace ValreVex.Core.ApplicationEvents
{
    /// <summary>
    /// The application's error log (written to the trace listeners).
    /// </summary>
    public static class ApplicationLog
    {
        public static void WriteEntry(Exception exception)
        {
            Trace.TraceError(exception.ToString());
        }
    }
}
