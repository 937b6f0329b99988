namespace ValreVex.AutoLoadPlus.Arc16
{
    /// <summary>
    /// A setting read from an ArC-16 EEPROM image that the user may choose to import.
    /// </summary>
    internal interface IArc16Setting
    {
        /// <summary>
        /// Whether CopyTo writes the setting into the unit.
        /// </summary>
        bool Import { get; set; }
    }
}
