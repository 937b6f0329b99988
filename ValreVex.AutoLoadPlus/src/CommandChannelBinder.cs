using System;
using ValreVex.AutoLoadPlus.PlusXDevices;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// Holds an editable copy of one command channel's source: the unit, a manual override or a
    /// channel of a Plus-X device; shown as text and written back with SaveToChannel.
    /// </summary>
    internal class CommandChannelBinder : ICloneable
    {
        public CommandChannelBinder(ArcPlusCommandChannel channel)
        {
            Unit = channel.MyUnit;
            Mode = channel.OverrideMode;
            PlusXDeviceID = channel.PlusXDeviceId;
            PlusXChannelNumber = channel.PlusXDeviceChannel;
        }

        public CommandOverrideMode Mode { get; set; }

        public byte PlusXDeviceID { get; set; }

        public ushort PlusXChannelNumber { get; set; }

        public ArcPlusUnit Unit { get; private set; }

        /// <summary>
        /// False only for a Plus-X device whose definition says it cannot latch.
        /// </summary>
        public bool SupportsLatching
        {
            get
            {
                PlusXDevice device = Mode == CommandOverrideMode.PlusX ? Device : null;
                return device == null || device.SupportsLatching;
            }
        }

        /// <summary>
        /// The definition of the Plus-X device at PlusXDeviceID, or null when none is known.
        /// </summary>
        private PlusXDevice Device
        {
            get { return PlusXManager.Devices.FindDevice(Unit.PlusXDevices[PlusXDeviceID].DeviceType); }
        }

        public override string ToString()
        {
            if (Mode != CommandOverrideMode.PlusX)
            {
                return Mode.ToString();
            }

            IPlusXChannel channel = Device == null ? null : Device.FindChannel(PlusXChannelNumber);
            return string.Format("{0} on {1}", channel == null ? "Invalid Channel" : channel.ToString(), Unit.PlusXDevices[PlusXDeviceID].Description);
        }

        public void SaveToChannel(ArcPlusCommandChannel channel)
        {
            channel.OverrideMode = Mode;
            if (Mode == CommandOverrideMode.PlusX)
            {
                channel.PlusXDeviceId = PlusXDeviceID;
                channel.PlusXDeviceChannel = PlusXChannelNumber;
            }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// The kind of an input channel, which picks the Plus-X channels and SNMP OIDs it can use.
    /// </summary>
    public enum PlusXChannelType
    {
        Meter,
        Status
    }
}
