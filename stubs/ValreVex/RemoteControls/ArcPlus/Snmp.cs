// Stand-in for the SNMP-as-manager model of ValreVex.RemoteControls.ArcPlus: the SNMP devices an ArC Plus
// polls, the OIDs its channels read and its commands write, and the traps it turns into alarms. OIDs
// are BER bytes (first byte 40 * first arc + second arc, then base-128 arcs with the top bit set on
// every byte but the last). Values are kept in the unit's ArcData as "Snmp<Property>.0",
// "SnmpDevice<Property>.<device>", "Snmp<Table>Oid<Property>.<channel>", "SnmpV1Trap<Property>.<slot>",
// "SnmpV2Trap<Property>.<slot>".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// Severity of an alarm raised from an SNMP trap.
    /// </summary>
    public enum ArcPlusAlarmSeverity
    {
        Low,
        Medium,
        High
    }

    /// <summary>
    /// What an output OID is set to: the entry's DataArgument.
    /// </summary>
    public enum SnmpCommandDataType
    {
        None,
        Data
    }

    /// <summary>
    /// The SNMP-as-manager settings of a unit.
    /// </summary>
    public class SnmpAsManagerSettings : ArcDataItem
    {
        private readonly ArcUnit m_unit;
        private ReadOnlyCollection<SnmpAsManagerInput> m_statusOids;
        private ReadOnlyCollection<SnmpAsManagerInput> m_meterOids;
        private ReadOnlyCollection<SnmpAsManagerOutput> m_raiseOnOids;
        private ReadOnlyCollection<SnmpAsManagerOutput> m_raiseOffOids;
        private ReadOnlyCollection<SnmpAsManagerOutput> m_lowerOnOids;
        private ReadOnlyCollection<SnmpAsManagerOutput> m_lowerOffOids;

        internal SnmpAsManagerSettings(ArcUnit unit)
            : base(unit.ArcData, "Snmp", 0)
        {
            m_unit = unit;
            Devices = Slots.Create(50, i => new SnmpAsManagerDeviceSettings(Data, i));
            V1Traps = Slots.Create(128, i => new SnmpAsManagerV1TrapSetting(Data, i));
            V2Traps = Slots.Create(32, i => new SnmpAsManagerV2TrapSetting(Data, i));
        }

        /// <summary>Device slots; an empty name means the slot is free.</summary>
        public ReadOnlyCollection<SnmpAsManagerDeviceSettings> Devices { get; }

        /// <summary>Seconds between polls.</summary>
        public byte PollRate { get { return Get((byte)10); } set { Set(value); } }

        /// <summary>The OID each status channel reads (by channel number).</summary>
        public ReadOnlyCollection<SnmpAsManagerInput> StatusOids
        {
            get { return Inputs(ref m_statusOids, "SnmpStatusOid"); }
        }

        /// <summary>The OID each meter channel reads (by channel number).</summary>
        public ReadOnlyCollection<SnmpAsManagerInput> MeterOids
        {
            get { return Inputs(ref m_meterOids, "SnmpMeterOid"); }
        }

        /// <summary>The OIDs each command channel sets (by channel number).</summary>
        public ReadOnlyCollection<SnmpAsManagerOutput> RaiseOnOids
        {
            get { return Outputs(ref m_raiseOnOids, "SnmpRaiseOnOid"); }
        }

        public ReadOnlyCollection<SnmpAsManagerOutput> RaiseOffOids
        {
            get { return Outputs(ref m_raiseOffOids, "SnmpRaiseOffOid"); }
        }

        public ReadOnlyCollection<SnmpAsManagerOutput> LowerOnOids
        {
            get { return Outputs(ref m_lowerOnOids, "SnmpLowerOnOid"); }
        }

        public ReadOnlyCollection<SnmpAsManagerOutput> LowerOffOids
        {
            get { return Outputs(ref m_lowerOffOids, "SnmpLowerOffOid"); }
        }

        /// <summary>v1 trap slots; Device 255 means unused.</summary>
        public ReadOnlyCollection<SnmpAsManagerV1TrapSetting> V1Traps { get; }

        /// <summary>v2 trap slots; Device 255 means unused.</summary>
        public ReadOnlyCollection<SnmpAsManagerV2TrapSetting> V2Traps { get; }

        public static bool ContainsControlCharacters(string text)
        {
            return text.Any(char.IsControl);
        }

        private ReadOnlyCollection<SnmpAsManagerInput> Inputs(ref ReadOnlyCollection<SnmpAsManagerInput> cache, string prefix)
        {
            return Slots.Sized(ref cache, m_unit.ChannelCount, i => new SnmpAsManagerInput(Data, prefix, i));
        }

        private ReadOnlyCollection<SnmpAsManagerOutput> Outputs(ref ReadOnlyCollection<SnmpAsManagerOutput> cache, string prefix)
        {
            return Slots.Sized(ref cache, m_unit.ChannelCount, i => new SnmpAsManagerOutput(Data, prefix, i));
        }
    }

    /// <summary>
    /// An SNMP device (agent) the unit polls.
    /// </summary>
    public class SnmpAsManagerDeviceSettings : ArcDataItem
    {
        internal SnmpAsManagerDeviceSettings(ArcData data, int index)
            : base(data, "SnmpDevice", index)
        {
        }

        public int Index
        {
            get { return ItemIndex; }
        }

        public string Name { get { return Get(""); } set { Set(value); } }

        public IPAddress IPAddress { get { return Get(IPAddress.None); } set { Set(value); } }

        public ushort Port { get { return Get((ushort)161); } set { Set(value); } }

        /// <summary>1 or 2.</summary>
        public byte SnmpVersion { get { return Get((byte)2); } set { Set(value); } }

        public string ReadString { get { return Get("public"); } set { Set(value); } }

        public string WriteString { get { return Get("private"); } set { Set(value); } }
    }

    /// <summary>
    /// An OID on an SNMP device (DeviceAgent), as BER bytes of which the first OidLength count.
    /// </summary>
    public abstract class SnmpAsManagerOid : ArcDataItem
    {
        internal SnmpAsManagerOid(ArcData data, string prefix, int index)
            : base(data, prefix, index)
        {
        }

        public int DataArgument { get { return Get(0); } set { Set(value); } }

        /// <summary>Device slot.</summary>
        public byte DeviceAgent { get { return Get((byte)0); } set { Set(value); } }

        public byte[] Oid { get { return Get(new byte[0]); } set { Set(value ?? new byte[0]); } }

        public byte OidLength { get { return Get((byte)0); } set { Set(value); } }

        /// <summary>The OID in dotted text.</summary>
        public string GetFullOidString()
        {
            return ConvertOidToString(Oid.Take(OidLength).ToArray());
        }

        /// <summary>BER bytes to dotted text, e.g. 43 6 1 to "1.3.6.1"; empty for no bytes.</summary>
        public static string ConvertOidToString(byte[] oid)
        {
            if (oid.Length == 0)
            {
                return "";
            }

            var arcs = new List<ulong> { (ulong)Math.Min(oid[0] / 40, 2), (ulong)(oid[0] - Math.Min(oid[0] / 40, 2) * 40) };
            ulong arc = 0;
            for (int i = 1; i < oid.Length; i++)
            {
                arc = (arc << 7) | (byte)(oid[i] & 0x7F);
                if ((oid[i] & 0x80) == 0)
                {
                    arcs.Add(arc);
                    arc = 0;
                }
            }

            return string.Join(".", arcs);
        }
    }

    /// <summary>
    /// The OID an input channel reads.
    /// </summary>
    public class SnmpAsManagerInput : SnmpAsManagerOid
    {
        internal SnmpAsManagerInput(ArcData data, string prefix, int index)
            : base(data, prefix, index)
        {
        }

        /// <summary>How the value read is interpreted.</summary>
        public enum SnmpDataTypes
        {
            None,
            Integer
        }

        public SnmpDataTypes DataType { get { return Get(SnmpDataTypes.None); } set { Set(value); } }
    }

    /// <summary>
    /// An OID a command channel sets.
    /// </summary>
    public class SnmpAsManagerOutput : SnmpAsManagerOid
    {
        internal SnmpAsManagerOutput(ArcData data, string prefix, int index)
            : base(data, prefix, index)
        {
        }

        public SnmpCommandDataType DataType { get { return Get(SnmpCommandDataType.None); } set { Set(value); } }
    }

    /// <summary>
    /// A trap the unit turns into an alarm; Device 255 means the slot is unused, list 255 none.
    /// </summary>
    public abstract class SnmpAsManagerTrapSettingBase : ArcDataItem
    {
        internal SnmpAsManagerTrapSettingBase(ArcData data, string prefix, int index)
            : base(data, prefix, index)
        {
        }

        public byte Device { get { return Get((byte)255); } set { Set(value); } }

        public string AlarmMessage { get { return Get(""); } set { Set(value); } }

        public ArcPlusAlarmSeverity Severity { get { return Get(ArcPlusAlarmSeverity.High); } set { Set(value); } }

        public byte DialOutList { get { return Get((byte)255); } set { Set(value); } }

        public byte EmailList { get { return Get((byte)255); } set { Set(value); } }
    }

    /// <summary>
    /// An SNMP v1 trap: generic trap 0 to 5, or 6 (enterprise specific) with a specific trap number.
    /// </summary>
    public class SnmpAsManagerV1TrapSetting : SnmpAsManagerTrapSettingBase
    {
        internal SnmpAsManagerV1TrapSetting(ArcData data, int index)
            : base(data, "SnmpV1Trap", index)
        {
        }

        public byte GenericTrap { get { return Get((byte)0); } set { Set(value); } }

        public int SpecificTrap { get { return Get(0); } set { Set(value); } }
    }

    /// <summary>
    /// An SNMP v2 trap, known by its OID (BER bytes, the first OidLength count).
    /// </summary>
    public class SnmpAsManagerV2TrapSetting : SnmpAsManagerTrapSettingBase
    {
        internal SnmpAsManagerV2TrapSetting(ArcData data, int index)
            : base(data, "SnmpV2Trap", index)
        {
        }

        public byte[] Oid { get { return Get(new byte[0]); } set { Set(value ?? new byte[0]); } }

        public byte OidLength { get { return Get((byte)0); } set { Set(value); } }
    }
}
