/*
 * Reads site-wide values from the ARC16 EEPROM image through an EepromReader, all in the
 * constructor. CopyTo then writes only the trimmed name onto an ArcUnit, and only while Import is
 * still true, which Arc16Setting sets by default.
 */
using ValreVex.RemoteControls.ArcPlus;
using System;

namespace ValreVex.AutoLoadPlus.Arc16
{
    internal class SiteSettings : Arc16Setting
    {
        /// <summary>
        /// Gets the configured number of channels
        /// </summary>
        public int NumberOfChannels { get; private set; }
        /// <summary>
        /// Gets the configured unit name/site ID
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Gets the configured site letter
        /// </summary>
        public byte SiteLetter { get; private set; }
        public bool IO1 { get; private set; }
        public bool IO2 { get; private set; }
        public bool LimitsMonitoringEnabled { get; private set; }

        public SiteSettings(EepromReader reader)
        {
            this.NumberOfChannels = reader.GetByte(0x00, 0x00);
            this.IO1 = reader.GetBoolean(0x02, 0x04);
            this.IO2 = reader.GetBoolean(0x02, 0x05);
            this.SiteLetter = reader.GetByte(0x02, 0x00);
            this.Name = reader.GetString(0x2A, 0x03, 0x07).Trim();
            this.LimitsMonitoringEnabled = reader.GetBoolean(0x06, 0x02);
        }

        /// <summary>
        /// Setting Import to false makes this a no-op; the channel count, site letter, IO flags and
        /// limits flag are read but never copied.
        /// </summary>
        public void CopyTo(ArcUnit unit)
        {
            if (!this.Import)
                return;

            // Name
            unit.UnitName = this.Name;
        }
    }
}
