// Stand-in for the general channel model of ValreVex.RemoteControls.ObjectModel.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ValreVex.RemoteControls.ObjectModel
{
    /// <summary>
    /// A channel of a unit.
    /// </summary>
    public interface IChannel
    {
        /// <summary>Zero-based; equal to the channel's position in its collection.</summary>
        int ChannelNumber { get; }

        /// <summary>False for hidden channels.</summary>
        bool Visible { get; }
    }

    /// <summary>
    /// A meter (analog input) channel.
    /// </summary>
    public interface IMeterChannel : IChannel
    {
        int DecimalPlaces { get; }
    }

    /// <summary>
    /// A status (digital input) channel.
    /// </summary>
    public interface IStatusChannel : IChannel
    {
        string LabelOn { get; }

        string LabelOff { get; }
    }

    /// <summary>
    /// A command (relay output) channel.
    /// </summary>
    public interface ICommandChannel : IChannel
    {
        string RaiseLabel { get; }

        string LowerLabel { get; }
    }

    /// <summary>
    /// The channels of one kind of a unit, indexed by channel number.
    /// </summary>
    public class ChannelCollection<T> : ReadOnlyCollection<T> where T : IChannel
    {
        public ChannelCollection(IList<T> channels)
            : base(channels)
        {
        }
    }

    /// <summary>
    /// How a command relay acts: Momentary pulses for the command duration, Normal latches.
    /// </summary>
    public enum CommandMode
    {
        Momentary = 0,
        Normal = 1
    }
}
