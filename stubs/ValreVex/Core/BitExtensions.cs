// Stand-in for the bit-flag helpers of ValreVex.Core.
namespace ValreVex.Core
{
    /// <summary>
    /// Bit-flag helpers (bit 0 is the least significant).
    /// </summary>
    public static class BitExtensions
    {
        public static bool IsBitSet(this uint value, int bit)
        {
            return (value & (1u << bit)) != 0;
        }

        public static uint SetBit(this uint value, int bit)
        {
            return value | (1u << bit);
        }

        public static uint ClearBit(this uint value, int bit)
        {
            return value & ~(1u << bit);
        }
    }
}
