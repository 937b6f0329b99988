// Stand-in for ValreVex.RemoteControls.ArcPlus.Protocol.ArcTime (the unit's time values).
using System;

namespace ValreVex.RemoteControls.ArcPlus.Protocol
{
    /// <summary>
    /// The unit counts time in seconds from <see cref="ZeroDate"/>.
    /// </summary>
    public static class ArcTime
    {
        /// <summary>2000-01-01 00:00.</summary>
        public static readonly DateTime ZeroDate = new DateTime(2000, 1, 1);

        /// <summary>The time value seconds after <see cref="ZeroDate"/> (a time of day when below 86400).</summary>
        public static DateTime GetDateTime(uint value)
        {
            return ZeroDate.AddSeconds(value);
        }
    }
}
