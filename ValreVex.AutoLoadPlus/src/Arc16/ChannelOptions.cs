namespace ValreVex.AutoLoadPlus.Arc16
{
    /// <summary>
    /// Bits 0-1 hold the decimal position (0-3), bit 3 absolute value, bit 4 status alarm, bit 5
    /// inverted status, bits 6-7 the calibration mode. No property reads bit 2. Example: 0x59 (0101
    /// 1001) gives decimal position 1, absolute value on, status alarm on, status not inverted,
    /// calibration mode 1.
    /// </summary>
    internal class ChannelOptions
    {
        /// <summary>
        /// Gets the specified value of the ChannelOptions object
        /// </summary>
        public byte Value { get; private set; }

        /// <summary>
        /// Gets the decimal position in the output
        /// </summary>
        public int DecimalPosition { get { return this.Value & 0x03; } }
        /// <summary>
        /// Gets whether or not to use the absolute value of the measurement
        /// </summary>
        public bool AbsoluteValue { get { return ((this.Value >> 3) & 0x01) == 0x01; } }
        /// <summary>
        /// Gets whether or not to output the alarm on the status channel
        /// </summary>
        public bool StatusAlarmEnabled { get { return ((this.Value >> 4) & 0x01) == 0x01; } }
        /// <summary>
        /// Gets whether or not to use negative logic on the status channel
        /// </summary>
        public bool InvertStatus { get { return ((this.Value >> 5) & 0x01) == 0x01; } }
        /// <summary>
        /// Gets the specified <see cref="Arc16CalibrationMode"/>
        /// </summary>
        public Arc16CalibrationMode CalibrationMode { get { return (Arc16CalibrationMode)(this.Value >> 6); } }
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelOptions"/> class
        /// </summary>
        /// <param name="value">The value obtained from the unit's EEPROM Image</param>
        public ChannelOptions(byte value)
        {
            this.Value = value;
        }
    }
}
