// The channel records of an ArC-16 EEPROM image (rows of 8 bytes, see EepromReader): channel i
// (0 to NumberOfChannels - 1) has the 0x30 rows from row 0x100 + i * 0x30, each field at column 0
// of its own row, past the rows the site and speech settings use:
//   +0x00 meter label (8 characters)   +0x08 meter units (4)   +0x0C channel options (ChannelOptions)
//   +0x0D status on label (8)          +0x15 status off label (8)
//   +0x1D command raise label (8)      +0x25 command lower label (8)
using ValreVex.RemoteControls.ArcPlus;

namespace ValreVex.AutoLoadPlus.Arc16
{
    /// <summary>
    /// Meter channel of an ArC-16 image: labels, decimal places and calibration.
    /// </summary>
    internal class Arc16MeterChannel : Arc16Channel
    {
        public string Label { get; private set; }
        public string Units { get; private set; }
        private ChannelOptions Options { get; set; }

        public Arc16MeterChannel(EepromReader reader, int index)
            : base(index)
        {
            int record = Record(index);
            Label = reader.GetString(record, 0, 8).Trim();
            Units = reader.GetString(record + 0x08, 0, 4).Trim();
            Options = new ChannelOptions(reader.GetByte(record + 0x0C, 0));
        }

        /// <summary>
        /// The first row of channel index's record.
        /// </summary>
        public static int Record(int index)
        {
            return 0x100 + index * 0x30;
        }

        public void CopyTo(ArcUnit unit)
        {
            if (!Import)
                return;

            ArcPlusMeterChannel channel = (ArcPlusMeterChannel)unit.MeterChannels[ChannelNumber];
            channel.Label = Label;
            channel.Units = Units;
            channel.DecimalPlaces = Options.DecimalPosition;
            switch (Options.CalibrationMode)
            {
                case Arc16CalibrationMode.Linear:
                    channel.AnalogType = Options.AbsoluteValue ? MeterType.LinearAbsolute : MeterType.Voltage;
                    break;
                case Arc16CalibrationMode.Squared:
                    channel.AnalogType = MeterType.Squared;
                    break;
                case Arc16CalibrationMode.Indirect:
                    channel.AnalogType = MeterType.Indirect;
                    break;
                case Arc16CalibrationMode.Degree:
                    channel.AnalogType = MeterType.Degree;
                    break;
            }
        }

        public override string ToString()
        {
            return string.Format("Meter {0}: {1} {2}", ChannelNumber + 1, Label, Units);
        }
    }

    /// <summary>
    /// Status channel of an ArC-16 image: labels and input logic.
    /// </summary>
    internal class Arc16StatusChannel : Arc16Channel
    {
        public string OnLabel { get; private set; }
        public string OffLabel { get; private set; }
        public bool Invert { get; private set; }

        public Arc16StatusChannel(EepromReader reader, int index)
            : base(index)
        {
            int record = Arc16MeterChannel.Record(index);
            OnLabel = reader.GetString(record + 0x0D, 0, 8).Trim();
            OffLabel = reader.GetString(record + 0x15, 0, 8).Trim();
            Invert = new ChannelOptions(reader.GetByte(record + 0x0C, 0)).InvertStatus;
        }

        public void CopyTo(ArcUnit unit)
        {
            if (!Import)
                return;

            ArcPlusStatusChannel channel = (ArcPlusStatusChannel)unit.StatusChannels[ChannelNumber];
            channel.LabelOn = OnLabel;
            channel.LabelOff = OffLabel;
            channel.Invert = Invert;
        }

        public override string ToString()
        {
            return string.Format("Status {0}: {1} / {2}", ChannelNumber + 1, OnLabel, OffLabel);
        }
    }

    /// <summary>
    /// Command channel of an ArC-16 image: its labels.
    /// </summary>
    internal class Arc16CommandChannel : Arc16Channel
    {
        public string RaiseLabel { get; private set; }
        public string LowerLabel { get; private set; }

        public Arc16CommandChannel(EepromReader reader, int index)
            : base(index)
        {
            int record = Arc16MeterChannel.Record(index);
            RaiseLabel = reader.GetString(record + 0x1D, 0, 8).Trim();
            LowerLabel = reader.GetString(record + 0x25, 0, 8).Trim();
        }

        public void CopyTo(ArcUnit unit)
        {
            if (!Import)
                return;

            ArcPlusCommandChannel channel = (ArcPlusCommandChannel)unit.CommandChannels[ChannelNumber];
            channel.RaiseLabel = RaiseLabel;
            channel.LowerLabel = LowerLabel;
        }

        public override string ToString()
        {
            return string.Format("Command {0}: {1} / {2}", ChannelNumber + 1, RaiseLabel, LowerLabel);
        }
    }
}
