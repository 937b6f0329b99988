// Stand-in for the general unit and site model of ValreVex.RemoteControls.ObjectModel.
using System.Collections.Generic;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.RemoteControls.ObjectModel
{
    /// <summary>
    /// A remote-control unit with its channel tables.
    /// </summary>
    public interface IUnit
    {
        IRemoteControlSite MySite { get; }

        ChannelCollection<IMeterChannel> MeterChannels { get; }

        ChannelCollection<IStatusChannel> StatusChannels { get; }

        ChannelCollection<ICommandChannel> CommandChannels { get; }
    }

    /// <summary>
    /// A site of a remote-control network.
    /// </summary>
    public interface IRemoteControlSite
    {
        ArcPlusNetwork MyNetwork { get; }
    }

    /// <summary>
    /// A unit that holds macros.
    /// </summary>
    public interface ISupportsMacros
    {
        /// <summary>Every macro slot, empty ones included.</summary>
        IEnumerable<IMacro> Macros { get; }
    }

    /// <summary>
    /// A numbered list of recipients notified on alarms (dial-out or e-mail).
    /// </summary>
    public interface IAlarmNotificationList
    {
        /// <summary>The number channels, macros and traps store; 255 means none.</summary>
        byte ListNumber { get; }

        bool IsEmpty { get; }

        string ListName { get; set; }
    }

    /// <summary>
    /// A fixed table of text messages addressed by slot index.
    /// </summary>
    public interface IUserMessageCollection
    {
        /// <summary>Maximum length of a message.</summary>
        int MessageLength { get; }

        int MaxMessages { get; }

        IEnumerable<UserMessage> GetMessages();

        string GetMessageText(int index);

        /// <summary>Stores text and returns its slot: the slot already holding it, else a free one (-1 when full).</summary>
        int SetMessageText(string text);

        /// <summary>Stores text in a slot ("" frees it).</summary>
        void SetMessageText(int index, string text);

        /// <summary>True when the text is stored already or a slot is free.</summary>
        bool MessageOrSpaceExists(string text);
    }

    /// <summary>
    /// One message slot.
    /// </summary>
    public class UserMessage
    {
        public UserMessage(int index, string message)
        {
            Index = index;
            Message = message;
        }

        public int Index { get; }

        public string Message { get; }
    }
}
