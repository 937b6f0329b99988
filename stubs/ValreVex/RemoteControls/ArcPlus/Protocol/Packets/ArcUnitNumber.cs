// Stand-in for ValreVex.RemoteControls.ArcPlus.Protocol.Packets.ArcUnitNumber (the unit address on a site).
namespace ValreVex.RemoteControls.ArcPlus.Protocol.Packets
{
    /// <summary>
    /// Address of a unit on a site: None for the ArC Plus itself, A to Z for ArC-16 sub-units, COMMAND
    /// for requests to the ArC Plus command processor.
    /// </summary>
    public enum ArcUnitNumber
    {
        None = 0,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        COMMAND = 255
    }
}
