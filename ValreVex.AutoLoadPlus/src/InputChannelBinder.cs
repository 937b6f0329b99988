using System;
using System.Text;
using ValreVex.AutoLoadPlus.PlusXDevices;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.VirtualChannels;
using ValreVex.Core;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus
{
    /// <summary>
    /// Holds an editable copy of one input channel's source settings so they can be shown as text,
    /// written back with SaveToChannel and duplicated with Clone.
    /// </summary>
    internal class InputChannelBinder : ICloneable
    {
        /// <summary>
        ///   Gets or sets the PlusX device id.
        /// </summary>
        /// <value> The PlusX device id. </value>
        public byte PlusXDeviceID { get; set; }

        /// <summary>
        ///   Gets or sets the PlusX device channel.
        /// </summary>
        /// <value> The PlusX device channel. </value>
        public ushort PlusXChannelNumber { get; set; }

        /// <summary>
        ///   Gets or sets the mode.
        /// </summary>
        /// <value> The mode. </value>
        public VirtualChannelMode Mode { get; set; }

        /// <summary>
        ///   Gets or sets the virtual channel data.
        /// </summary>
        /// <value> The virtual channel data. </value>
        public byte[] VirtualChannelData { get; set; }

        /// <summary>
        ///   Gets the meter unit.
        /// </summary>
        /// <value> The meter unit. </value>
        public ArcPlusUnit Unit { get; private set; }

        /// <summary>
        ///   Gets the number of the channel.
        /// </summary>
        /// <value> The channel number. </value>
        public int ChannelNumber { get; private set; }

        /// <summary>
        ///   Gets the type of the channel (is it a status or a meter channel).
        /// </summary>
        /// <value> The <see cref="PlusXChannelType" /> of this channel. </value>
        public PlusXChannelType ChannelType { get; private set; }

        /// <summary>
        ///   Gets or sets a value indicating whether [reset to default values].
        /// </summary>
        /// <value> <c>true</c> if [reset to default values]; otherwise, <c>false</c> . </value>
        public bool ResetToDefaultValues { get; set; }

        /// <summary>
        ///   Gets a value indicating whether this instance supports calibration.
        /// </summary>
        /// <value> <c>true</c> if this instance supports calibration; otherwise, <c>false</c> . </value>
        public bool SupportsCalibration
        {
            get
            {
                IMeterChannel channel = Unit.MeterChannels[ChannelNumber];
                // && binds tighter than ||, so a PlusX channel qualifies whether or not local
                // input hardware is installed, while a None channel needs installed hardware.
                return Mode == VirtualChannelMode.None && Unit.IsInputChannelInstalled(ChannelNumber) ||
                       Mode == VirtualChannelMode.PlusX;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this instance supports meter type.
        /// </summary>
        /// <value> <c>true</c> if this instance supports meter type; otherwise, <c>false</c> . </value>
        public bool SupportsMeterType
        {
            get
            {
                IMeterChannel channel = Unit.MeterChannels[ChannelNumber];
                return Mode == VirtualChannelMode.None && Unit.IsInputChannelInstalled(ChannelNumber) ||
                       Mode == VirtualChannelMode.PlusX;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this instance supports voltage range.
        /// </summary>
        /// <value> <c>true</c> if this instance supports voltage range; otherwise, <c>false</c> . </value>
        public bool SupportsVoltageRange
        {
            // Unlike calibration and meter type, voltage range applies only to installed local
            // hardware and never to PlusX channels.
            get { return Unit.IsInputChannelInstalled(ChannelNumber) && Mode == VirtualChannelMode.None; }
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="InputChannelBinder" /> class.
        /// </summary>
        /// <param name="channel"> The channel. </param>
        /// <param name="channelType"> Type of the channel. </param>
        /// <param name="channelNumber"> The channel number. </param>
        /// <param name="unit"> The arc unit the channel is associated with. </param>
        public InputChannelBinder(ISupportsVirtualChannel channel, PlusXChannelType channelType, int channelNumber,
            ArcPlusUnit unit)
        {
            Unit = unit;
            ChannelNumber = channelNumber;
            ChannelType = channelType;

            Mode = channel.VirtualChannelMode;

            switch (Mode)
            {
                case VirtualChannelMode.Macro:
                    // The definition is copied so that editing the binder leaves the channel
                    // unchanged until SaveToChannel. Only Macro mode copies data, so for other
                    // modes VirtualChannelData stays null.
                    VirtualChannelData = FastArray.CloneBuffer(channel.VirtualChannelDefinition);
                    break;
                case VirtualChannelMode.PlusX:
                    // This cast throws if a channel in PlusX mode does not implement
                    // ISupportsPlusX.
                    var px = (ISupportsPlusX) channel;
                    PlusXDeviceID = px.PlusXDeviceId;
                    PlusXChannelNumber = px.PlusXDeviceChannel;
                    break;
            }
        }

        /// <summary>
        /// Used by Clone, which fills every field itself.
        /// </summary>
        protected InputChannelBinder()
        {
        }

        /// <summary>
        ///   Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns> A <see cref="System.String" /> that represents this instance. </returns>
        public override string ToString()
        {
            // Returned for any mode not handled below.
            var returnValue = "N/A";

            switch (Mode)
            {
                case VirtualChannelMode.None:
                    // ChannelNumber is zero-based with 16 channels per IIU. For example, channel
                    // 17 gives IIU #2 channel 2.
                    var unitIndex = (int) Math.Floor(ChannelNumber/16.0d) + 1;
                    var channel = (ChannelNumber%16) + 1;

                    if (Unit.IsInputChannelInstalled(ChannelNumber))
                    {
                        returnValue = string.Format("PlusBus IIU #{0} channel {1}", unitIndex, channel);
                    }
                    else
                    {
                        returnValue = "(Not used)";
                    }

                    break;
                case VirtualChannelMode.PlusX:
                    var deviceType = Unit.PlusXDevices[PlusXDeviceID].DeviceType;
                    // If the device type has no registered manager, pxchan stays null and the text
                    // reads "Invalid Channel" instead of throwing.
                    var manager = (PlusXManager.Devices.Contains(deviceType)) ? PlusXManager.Devices[deviceType] : null;
                    var pxchan = (manager != null) ? manager.FindChannel(PlusXChannelNumber) : null;

                    returnValue = string.Format("{0} on {1}", (pxchan != null) ? pxchan.ToString() : "Invalid Channel",
                        Unit.PlusXDevices[PlusXDeviceID].Description);
                    break;
                case VirtualChannelMode.Macro:
                    returnValue = "= " + Parser.GetString(VirtualChannelData);
                    break;
                case VirtualChannelMode.Service:
                    returnValue = "Set by a macro";
                    break;
                case VirtualChannelMode.SnmpManagerAsClient:
                    // The channel type picks the OID table, which is then indexed by
                    // ChannelNumber.
                    if (ChannelType == PlusXChannelType.Meter)
                    {
                        returnValue = "Set by SNMP " + Unit.SnmpAsManager.MeterOids[ChannelNumber].GetFullOidString();
                    }
                    else
                    {
                        returnValue = "Set by SNMP " + Unit.SnmpAsManager.StatusOids[ChannelNumber].GetFullOidString();
                    }
                    break;
            }

            return returnValue;
        }

        /// <summary>
        ///   Saves parameters to the specified channel.
        /// </summary>
        /// <param name="channel"> The channel. </param>
        public void SaveToChannel(ISupportsVirtualChannel channel)
        {
            // The reset runs before the mode is written. Forcing Mode to None also changes this
            // binder, so later calls save None as well.
            if (ResetToDefaultValues)
            {
                ((IDefaultable) channel).ResetToDefaultValues();

                Mode = VirtualChannelMode.None;
            }

            channel.VirtualChannelMode = Mode;

            switch (Mode)
            {
                case VirtualChannelMode.PlusX:
                    var px = (ISupportsPlusX) channel;
                    px.PlusXDeviceId = PlusXDeviceID;
                    px.PlusXDeviceChannel = PlusXChannelNumber;
                    break;
                case VirtualChannelMode.Macro:
                    // In Macro mode, and also for SNMP and Service, meter channels are set to the
                    // AC analog type.
                    channel.VirtualChannelDefinition = VirtualChannelData;
                    if (channel is ArcPlusMeterChannel)
                    {
                        (channel as ArcPlusMeterChannel).AnalogType = MeterType.Ac;
                    }

                    break;
                // SNMP and Service share the same handling and write no source data beyond the
                // mode.
                case VirtualChannelMode.SnmpManagerAsClient:
                case VirtualChannelMode.Service:
                    if (channel is ArcPlusMeterChannel)
                    {
                        (channel as ArcPlusMeterChannel).AnalogType = MeterType.Ac;
                    }

                    break;
            }
        }

        /// <summary>
        /// Unit is shared by reference, while the macro buffer is copied so the clone can be edited
        /// on its own. ResetToDefaultValues is not copied, so it is false in the clone.
        /// </summary>
        public object Clone()
        {
            var newItem = new InputChannelBinder();
            newItem.ChannelNumber = ChannelNumber;
            newItem.ChannelType = ChannelType;
            newItem.Mode = Mode;
            newItem.PlusXChannelNumber = PlusXChannelNumber;
            newItem.PlusXDeviceID = PlusXDeviceID;
            newItem.Unit = Unit;
            newItem.VirtualChannelData = (VirtualChannelData == null)
                ? null
                : FastArray.CloneBuffer(VirtualChannelData);

            return newItem;
        }
    }
}
