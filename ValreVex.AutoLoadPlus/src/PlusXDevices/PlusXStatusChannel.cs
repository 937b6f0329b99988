/*
 * Describes one status channel from a device file and writes it into a unit's status slot. The on
 * and off labels are trimmed and cut to 20 characters each, with a warning for each cut.
 * AutoSetUnit uses the same placement and duplicate rules as meter channels: a default channel
 * goes to slot DefaultNumber plus the starting number. It is mapped to the device directly or,
 * when another channel already uses that device channel, set up as a static copy of it.
 */
using System;
using System.Xml.XPath;

using ValreVex.Core;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    public class PlusXStatusChannel : PlusXChannelBase
    {
        public string OnLabel { get; private set; }
        public string OffLabel { get; private set; }

        public PlusXStatusChannel(String path, IXPathNavigable xml)
            : base(xml)
        {
            OnLabel = XmlProcessor.ReadValue(xml, "OnLabel", "").Trim();
            OffLabel = XmlProcessor.ReadValue(xml, "OffLabel", "").Trim();

            if (OnLabel.Length > 20)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Status On label exceeds 20 characters.  Truncating from \"" + OnLabel + "\" to \"" + OnLabel.Substring(0, 20) + "\".", "Status On Label too long", MessageBoxButtons.OK);
                OnLabel = OnLabel.Substring(0, 20);
            }

            if (OffLabel.Length > 20)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Status Off label exceeds 20 characters.  Truncating from \"" + OffLabel + "\" to \"" + OffLabel.Substring(0, 20) + "\".", "Status Off Label too long", MessageBoxButtons.OK);
                OffLabel = OffLabel.Substring(0, 20);
            }
        }

        public override string ToString()
        {
            // Shows both labels, so Open and Closed give Open / Closed; an empty label leaves just
            // its side of the slash.
            return String.Format("{0} / {1}", OnLabel, OffLabel);
        }

        public override void AutoSetUnit(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            if (IsDefault)
            {
                int statChannel = DefaultNumber + startingNumber;
                // A unit with no status channels, or an index at or past their count, is left
                // untouched.
                if (unit.StatusChannels != null && statChannel < unit.StatusChannels.Count)
                {
                    ArcPlusStatusChannel unitStat = (ArcPlusStatusChannel)unit.StatusChannels[statChannel];
                    // The duplicate search covers the unit's meter channels as well as its status
                    // channels. A meter holding the same device and channel therefore also forces
                    // a static copy.
                    ISupportsPlusX duplicateChannel = PlusXManager.GetDuplicateChannel(deviceIndex, Number, unitStat, unit);

                    unitStat.ResetToDefaultValues();

                    if (duplicateChannel == null)
                    {
                        unitStat.VirtualChannelMode = VirtualChannelMode.VirtualChannelInputPlusX;
                        unitStat.PlusXDeviceId = (byte)deviceIndex;
                        unitStat.PlusXDeviceChannel = (ushort)Number;
                        unitStat.LabelOn = this.OnLabel;
                        unitStat.LabelOff = this.OffLabel;
                    }
                    else
                    {
                        unitStat.VirtualChannelMode = VirtualChannelMode.VirtualChannelStaticCopy;
                        unitStat.LabelOn = this.OnLabel;
                        unitStat.LabelOff = this.OffLabel;
                        unitStat.VirtualChannelDefinition = GetVirtualChannel((IChannel)duplicateChannel);
                    }
                }
            }
        }

        public override bool DuplicateExists(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            // Delegates to the shared base check with the status collection, matching the meter
            // version.
            return base.DuplicateExists<IStatusChannel>(unit, unit.StatusChannels, deviceIndex, startingNumber);
        }
    }
}
