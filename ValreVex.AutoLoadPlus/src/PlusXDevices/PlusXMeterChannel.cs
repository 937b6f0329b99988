/*
 * Describes one meter channel from a device file and writes it into a unit's meter slot. The
 * constructor trims the label and units, cuts the label to 20 and the units to 4 characters, and
 * clamps decimal places to 0 through 4, with a message box warning for each change. AutoSetUnit
 * maps the slot straight to the device channel. If another channel already holds that mapping, the
 * slot instead becomes a static copy of that channel.
 */
using System;
using System.Xml.XPath;

using ValreVex.Core;

using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ObjectModel;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.PlusXDevices
{
    public class PlusXMeterChannel : PlusXChannelBase
    {
        public string Label { get; private set; }
        public string Units { get; private set; }
        public int DecimalPlaces { get; private set; }

        public PlusXMeterChannel(String path, IXPathNavigable xml)
            : base(xml)
        {
            Label = XmlProcessor.ReadValue(xml, "Label", "").Trim();
            Units = XmlProcessor.ReadValue(xml, "Units", "").Trim();
            DecimalPlaces = XmlProcessor.ReadValue(xml, "DecimalPlaces", 0);

            if (Label.Length > 20)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Meter label exceeds 20 characters.  Truncating from \"" + Label + "\" to \"" + Label.Substring(0, 20) + "\".", "Meter Label too long", MessageBoxButtons.OK);
                Label = Label.Substring(0, 20);
            }

            // For example, units of kPa/s (5 characters) become kPa/.
            if (Units.Length > 4)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Meter units label exceeds 4 characters.  Truncating from \"" + Units + "\" to \"" + Units.Substring(0, 4) + "\".", "Meter Units too long", MessageBoxButtons.OK);
                Units = Units.Substring(0, 4);
            }

            // Together the two checks clamp to the range 0 to 4: -2 becomes 0 and 7 becomes 4.
            if (this.DecimalPlaces < 0)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Meter decimal place is less than 0.  Setting the decimal place to 0.", "Meter Decimal Place invalid", MessageBoxButtons.OK);
                this.DecimalPlaces = 0;
            }

            if (this.DecimalPlaces > 4)
            {
                MessageBox.Show("File:" + path + Environment.NewLine + " Meter decimal place is greater than 4.  Setting the decimal place to 4.", "Meter Decimal Place invalid", MessageBoxButtons.OK);
                this.DecimalPlaces = 4;
            }
        }

        public override string ToString()
        {
            return Label;
        }

        public override void AutoSetUnit(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            if (IsDefault)
            {
                // The slot index is the default number offset by the starting number: default 2
                // with starting number 10 targets meter 12. An index at or past the count is
                // skipped.
                int meterChannel = DefaultNumber + startingNumber;
                if (unit.MeterChannels != null && meterChannel < unit.MeterChannels.Count)
                {
                    ArcPlusMeterChannel unitMeter = (ArcPlusMeterChannel)unit.MeterChannels[meterChannel];

                    // Passing the slot itself as target keeps its own current mapping from
                    // counting as a duplicate.
                    ISupportsPlusX duplicateChannel = PlusXManager.GetDuplicateChannel(deviceIndex, Number, unitMeter, unit);

                    unitMeter.ResetToDefaultValues();

                    if (duplicateChannel == null)
                    {
                        unitMeter.VirtualChannelMode = VirtualChannelMode.VirtualChannelInputPlusX;
                        // These casts do not keep the value as given if the device index is
                        // outside 0 to 255 or the channel number is outside 0 to 65535.
                        unitMeter.PlusXDeviceId = (byte)deviceIndex;
                        unitMeter.PlusXDeviceChannel = (ushort)Number;
                    }
                    else
                    {
                        unitMeter.VirtualChannelMode = VirtualChannelMode.VirtualChannelStaticCopy;
                        unitMeter.VirtualChannelDefinition = GetVirtualChannel((IChannel)duplicateChannel);
                    }

                    // These are set after the reset in both branches, so the file's label, units
                    // and precision replace the defaults either way.
                    unitMeter.Label = this.Label;
                    unitMeter.Units = this.Units;
                    unitMeter.DecimalPlaces = this.DecimalPlaces;
                }
            }
        }

        public override bool DuplicateExists(ArcPlusUnit unit, int deviceIndex, int startingNumber)
        {
            return base.DuplicateExists<IMeterChannel>(unit, unit.MeterChannels, deviceIndex, startingNumber);
        }
    }
}
