using System;
using System.Collections.Generic;
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.VirtualChannels;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    /// <summary>
    /// Base for all PlusX channels
    /// </summary>
    public abstract class PlusXChannelBase : IPlusXChannel
    {
        /// <summary>
        /// Automatically sets the ARC Plus channel number based on the default number
        /// </summary>
        /// <param name="unit">The ARC Plus unit</param>
        /// <param name="deviceIndex">The device index</param>
        /// <param name="startingChannel">The starting number of the channel in this collection to map to the default</param>
        public abstract void AutoSetUnit(ArcPlusUnit unit, int deviceIndex, int startingChannel);

        /// <summary>
        /// Determines whether the channel number is already being used
        /// </summary>
        /// <param name="unit">The ARC Plus unit</param>
        /// <param name="deviceId">The device index.  For remote sensor modules and broadcasters, this will by 0-3.</param>
        /// <param name="startingNumber">The starting number of the channel in this collection to map to the default</param>
        /// <returns>True if a channel number has already been setup</returns>
        public abstract bool DuplicateExists(ArcPlusUnit unit, int deviceId, int startingNumber);

        /// <summary>
        /// The channel number on the PlusX device.  Ranges from 0-65535.
        /// </summary>
        public int Number { get; protected set; }

        /// <summary>
        /// The variable name - must be unique
        /// </summary>
        public string VariableName { get; protected set; }

        /// <summary>
        /// The user comment
        /// </summary>
        public string Comment { get; protected set; }

        /// <summary>
        /// Indicates whether this is a default channel
        /// </summary>
        public bool IsDefault { get; protected set; }

        /// <summary>
        /// Gets the default channel's number.  This is the ARC Plus's default number.
        /// For example, on a remote sensor module, the default could be 35.  So, Pot 1 should be setup to be PlusX Channel 35.
        /// This value is used for automatic setup.
        /// </summary>
        public int DefaultNumber { get; protected set; }

        /// <summary>
        /// Initializes PlusXChannelBase
        /// </summary>
        /// <param name="xml">The XML to read from</param>
        protected PlusXChannelBase(System.Xml.XPath.IXPathNavigable xml)
        {
            // Any element missing from the XML falls back to the given default: channel 0, empty
            // strings, not a default channel, and default number 0. Those fallbacks pass the range
            // checks below.
            Number = XmlProcessor.ReadValue(xml, "ChannelNumber", 0);
            VariableName = XmlProcessor.ReadValue(xml, "VariableName", "");
            Comment = XmlProcessor.ReadValue(xml, "Comment", "");
            IsDefault = XmlProcessor.ReadValue(xml, "IsDefault", false);
            DefaultNumber = XmlProcessor.ReadValue(xml, "DefaultNumber", 0);

            // Number must fit an unsigned 16-bit value (0 to 65535); outside that range the
            // constructor throws and the channel is never created.
            if(Number < 0 || Number > 65535)
                throw new PlusXChannelNumberException(Number);

            // DefaultNumber is limited to 0 to 255, a tighter range than Number, and is checked
            // only after Number, so a channel with both values out of range reports the Number
            // error.
            if (DefaultNumber < 0 || DefaultNumber > 255)
                throw new DefaultChannelNumberException(DefaultNumber);
        }

        /// <summary>
        /// Determines if the ARC Plus channel exists
        /// </summary>
        /// <typeparam name="T">The type of channel</typeparam>
        /// <param name="unit">The ARC Plus unit</param>
        /// <param name="channels">List of channels</param>
        /// <param name="deviceIndex">The device index.  For remote sensor modules and broadcasters, this will by 0-3.</param>
        /// <param name="startingNumber">The index that starts this device</param>
        protected bool DuplicateExists<T>(ArcPlusUnit unit, ChannelCollection<T> channels, int deviceIndex, int startingNumber)
            where T : ValreVex.RemoteControls.ObjectModel.IChannel
        {
            // The collection is indexed by the device's starting number plus the default number,
            // so with a starting number of 10 and a default of 35 the lookup is channels[45]. The
            // element is passed with an "as" cast, so a channel that does not implement
            // ISupportsPlusX is handed to ChannelInUse as null.
            return PlusXManager.ChannelInUse(deviceIndex, Number, (channels[startingNumber + DefaultNumber] as ISupportsPlusX), unit);
        }

        /// <summary>
        /// Gets the PlusX virtual channel
        /// </summary>
        /// <param name="channel">The channel to get the PlusX virtual channel for</param>
        /// <returns>The corresponding PlusX virtual channel bytes</returns>
        protected byte[] GetVirtualChannel(IChannel channel)
        {
            byte[] vcBytes;
            string notes;
            // The parsed string is "M" for meter channels and "S" for all other channels, followed
            // by the one-based channel number, so a zero-based meter channel 4 becomes "M5". The
            // parse notes are discarded and only the bytes are returned.
            Parser.Parse(string.Format("{0}{1}", (channel is IMeterChannel ? "M" : "S"), channel.ChannelNumber + 1), out vcBytes, out notes);
            return vcBytes;
        }
    }

    /// <summary>
    /// An exception with a PlusX channel
    /// </summary>
    public class PlusXChannelException : Exception
    {
        /// <summary>
        /// Initializes PlusXChannelException
        /// </summary>
        /// <param name="message">The message to show with the exception</param>
        public PlusXChannelException(string message) : base(message) { }
    }

    /// <summary>
    /// An exception caused by an invalid PlusX channel number
    /// </summary>
    public class PlusXChannelNumberException : PlusXChannelException
    {
        /// <summary>
        /// Initializes PlusXChannelNumberException
        /// </summary>
        /// <param name="chan">The offending channel</param>
        public PlusXChannelNumberException(int chan) : base("The Plus-X Channel number " + chan + " is invalid.  This channel is disabled.") { }
    }

    /// <summary>
    /// An exception caused by an invalid default ARC Plus channel number
    /// </summary>
    public class DefaultChannelNumberException : PlusXChannelException
    {
        /// <summary>
        /// Initializes DefaultChannelNumberException
        /// </summary>
        /// <param name="chan">The offending channel</param>
        public DefaultChannelNumberException(int chan) : base("The default ARC Plus Channel number of " + chan + " is invalid.  This channel is disabled.") { }
    }

    /// <summary>
    /// Provides a generic collection for PlusX channels
    /// </summary>
    /// <typeparam name="T">The type of channel</typeparam>
    public class PlusXChannelCollection<T> : System.Collections.ObjectModel.KeyedCollection<int, T> where T : IPlusXChannel
    {
        /// <summary>
        /// Retrieves the key for an item in the collection
        /// </summary>
        /// <param name="item">The item to retrieve the key for</param>
        /// <returns>The key for the item</returns>
        protected override int GetKeyForItem(T item)
        {
            // The key is the PlusX channel number, so adding two channels with the same Number
            // throws an ArgumentException from KeyedCollection, and lookups by index use Number
            // rather than position.
            return item.Number;
        }
    }
}
