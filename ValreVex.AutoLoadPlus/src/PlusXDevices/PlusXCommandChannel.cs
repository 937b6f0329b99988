using System;
using System.Xml.XPath;
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    /// <summary>
    /// Command channel from a device file, with Raise and Lower labels.
    /// </summary>
    public class PlusXCommandChannel : PlusXChannelBase
    {
        public string RaiseLabel { get; private set; }
        public string LowerLabel { get; private set; }

        public PlusXCommandChannel(String path, IXPathNavigable xml)
            : base(xml)
        {
            RaiseLabel = XmlProcessor.ReadValue(xml, "RaiseLabel", "").Trim();
            LowerLabel = XmlProcessor.ReadValue(xml, "LowerLabel", "").Trim();
        }

        public override string ToString()
        {
            return String.Format("{0} / {1}", RaiseLabel, LowerLabel);
        }

        /// <summary>
        /// Binds command slot DefaultNumber plus startingNumber to this device channel and labels it.
        /// Slots past the end are skipped.
        /// </summary>
        public override void AutoSetUnit(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            int commandChannel = DefaultNumber + startingNumber;
            if (IsDefault && commandChannel < unit.CommandChannels.Count)
            {
                ArcPlusCommandChannel unitCommand = (ArcPlusCommandChannel)unit.CommandChannels[commandChannel];
                unitCommand.OverrideMode = CommandOverrideMode.PlusX;
                unitCommand.PlusXDeviceId = (byte)deviceIndex;
                unitCommand.PlusXDeviceChannel = (ushort)Number;
                unitCommand.RaiseLabel = RaiseLabel;
                unitCommand.LowerLabel = LowerLabel;
            }
        }

        /// <summary>
        /// Command channels do not read a device channel, so none is a duplicate.
        /// </summary>
        public override bool DuplicateExists(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            return false;
        }
    }
}
