// Stand-in for ValreVex.RemoteControls.Gsc.Protocol.MeterType (GSC meter input kinds).
namespace ValreVex.RemoteControls.Gsc.Protocol
{
    /// <summary>
    /// The input kind of a GSC meter channel.
    /// </summary>
    public enum MeterType
    {
        AnalogInputLevel,
        AnalogInput5Vdc,
        PackedBitDi16,
        PackedBitDi12
    }
}
