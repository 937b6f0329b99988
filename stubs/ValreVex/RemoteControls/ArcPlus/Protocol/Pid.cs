// Stand-in for the parameter ids of ValreVex.RemoteControls.ArcPlus.Protocol (Pid, PidParameter, PidState).
using System;

namespace ValreVex.RemoteControls.ArcPlus.Protocol
{
    /// <summary>
    /// Parameters addressed by a <see cref="Pid"/>: the conditions a front-panel LED can show, and the
    /// unit parameters callers reach directly in <see cref="ArcData"/> (stored under the enum name).
    /// </summary>
    public enum PidParameter
    {
        None = 0,
        Status,
        HighWarningLimit,
        LowWarningLimit,
        HighCriticalLimit,
        LowCriticalLimit,
        RelayRaised,
        RelayLowered,
        MaintenanceMode,
        LinkStatus,
        Alarm,
        MeterType_785,
        CustomVocabSignature
    }

    /// <summary>
    /// State of one value in <see cref="ArcData"/>.
    /// </summary>
    public enum PidState
    {
        /// <summary>Not known: never read, or forgotten by ResetData until the unit answers.</summary>
        Uninitialized,
        /// <summary>Same as on the unit.</summary>
        Initialized,
        /// <summary>Changed here and not yet written to the unit.</summary>
        Added
    }

    /// <summary>
    /// A parameter of one channel (channel 0 for unit-wide parameters); equal when both parts are.
    /// </summary>
    public struct Pid : IEquatable<Pid>
    {
        public Pid(PidParameter parameter, int channel = 0)
        {
            Parameter = parameter;
            Channel = channel;
        }

        public PidParameter Parameter { get; }

        public int Channel { get; }

        public bool Equals(Pid other)
        {
            return Parameter == other.Parameter && Channel == other.Channel;
        }

        public override bool Equals(object obj)
        {
            return obj is Pid && Equals((Pid)obj);
        }

        public override int GetHashCode()
        {
            return ((int)Parameter * 397) ^ Channel;
        }
    }

    /// <summary>
    /// The SNMP v1 generic trap numbers 0 to 5.
    /// </summary>
    public enum GenericTrap
    {
        ColdStart = 0,
        WarmStart = 1,
        LinkDown = 2,
        LinkUp = 3,
        AuthenticationFailure = 4,
        EgpNeighborLoss = 5
    }
}
