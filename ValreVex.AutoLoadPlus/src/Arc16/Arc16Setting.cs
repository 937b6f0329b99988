namespace ValreVex.AutoLoadPlus.Arc16
{
    /// <summary>
    /// All <see cref="Arc16Setting"/> objects represents one or more bytes in the ARC16 EEPROM Image
    /// </summary>
    abstract class Arc16Setting : IArc16Setting
    {
        protected Arc16Setting()
        {
            // Every setting starts marked for import. CopyTo returns without copying when Import
            // is cleared.
            this.Import = true;
        }
        public bool Import { get; set; }
    }
}
