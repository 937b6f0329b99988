using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    /// <summary>
    /// A channel of a Plus-X device definition, which can be set up on a unit's channel.
    /// </summary>
    public interface IPlusXChannel
    {
        /// <summary>
        /// The channel number on the device.
        /// </summary>
        int Number { get; }

        /// <summary>
        /// Whether the channel is set up on the unit automatically.
        /// </summary>
        bool IsDefault { get; }

        /// <summary>
        /// Sets up the unit's channel at the channel's default number plus startingNumber for the device at deviceIndex.
        /// </summary>
        void AutoSetUnit(ArcPlusUnit unit, int deviceIndex, int startingNumber);

        /// <summary>
        /// Whether another channel of the unit already reads this device channel.
        /// </summary>
        bool DuplicateExists(ArcPlusUnit unit, int deviceIndex, int startingNumber);
    }
}
