namespace ValreVex.AutoLoadPlus.Arc16
{
    /// <summary>
    /// How an ArC-16 meter channel scales its input (the top two bits of its channel options).
    /// </summary>
    internal enum Arc16CalibrationMode
    {
        Linear = 0,
        Squared = 1,
        Indirect = 2,
        Degree = 3
    }
}
