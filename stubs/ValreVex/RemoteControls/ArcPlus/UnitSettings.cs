// Stand-in for unit-wide settings of an ArC Plus in ValreVex.RemoteControls.ArcPlus: its own network
// settings, time zone and clock, SNMP agent and API tokens. Values are kept in the unit's ArcData as
// "<Prefix><Property>.<slot>" (prefixes: Network, Time, SnmpAgent, ApiToken).
using System;
using System.Net;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// The unit's own IP network settings.
    /// </summary>
    public class ArcPlusNetworkSettings : ArcDataItem
    {
        internal ArcPlusNetworkSettings(ArcData data)
            : base(data, "Network", 0)
        {
        }

        public IPAddress IpAddress { get { return Get(IPAddress.Parse("192.168.1.100")); } set { Set(value); } }

        public IPAddress SubnetMask { get { return Get(IPAddress.Parse("255.255.255.0")); } set { Set(value); } }

        public IPAddress Gateway { get { return Get(IPAddress.Parse("192.168.1.1")); } set { Set(value); } }

        /// <summary>The TCP port the unit listens on.</summary>
        public ushort Port { get { return Get((ushort)5500); } set { Set(value); } }
    }

    /// <summary>
    /// The unit's time zone and clock.
    /// </summary>
    public class ArcPlusTimeSettings : ArcDataItem
    {
        internal ArcPlusTimeSettings(ArcData data)
            : base(data, "Time", 0)
        {
        }

        /// <summary>Offset of the unit's standard time from UTC.</summary>
        public TimeSpan TimeZoneOffset { get { return Get(TimeSpan.Zero); } set { Set(value); } }

        /// <summary>Whether the unit moves its clock for daylight-saving time.</summary>
        public bool DaylightSaving { get { return Get(false); } set { Set(value); } }

        /// <summary>The UTC time the unit's clock was last set to (<see cref="Protocol.ArcTime.ZeroDate"/> until then).</summary>
        public DateTime Clock { get { return Get(Protocol.ArcTime.ZeroDate); } set { Set(value); } }
    }

    /// <summary>
    /// The unit's SNMP agent: whether it answers SNMP requests, its communities and where it sends traps.
    /// </summary>
    public class ArcPlusSnmpAgentSettings : ArcDataItem
    {
        internal ArcPlusSnmpAgentSettings(ArcData data)
            : base(data, "SnmpAgent", 0)
        {
        }

        public bool Enabled { get { return Get(false); } set { Set(value); } }

        public string ReadCommunity { get { return Get("public"); } set { Set(value); } }

        public string WriteCommunity { get { return Get("private"); } set { Set(value); } }

        /// <summary>The address traps are sent to (empty: none).</summary>
        public string TrapDestination { get { return Get(""); } set { Set(value); } }
    }

    /// <summary>
    /// An API token slot: a name and the secret a client presents; an empty token means the slot is free.
    /// </summary>
    public class ApiToken : ArcDataItem
    {
        internal ApiToken(ArcData data, int index)
            : base(data, "ApiToken", index)
        {
        }

        public string Name { get { return Get(""); } set { Set(value); } }

        public string Token { get { return Get(""); } set { Set(value); } }
    }
}
