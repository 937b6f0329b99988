/*
 * Static helpers that write an integer into an existing byte array in little-endian order, and
 * list the values of an enum type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValreVex.AutoLoadPlus.SpeechEditor.Helpers
{
    public static class Helper
    {
        /// <summary>
        /// Writes the least significant byte first: 0x12345678 at offset 0 gives 78 56 34 12. There
        /// is no bounds check, so offset+3 must lie inside the array.
        /// </summary>
        public static void Int32ToBytes(Int32 num, ref byte[] bytes, int offset)
        {
            bytes[offset] = (byte)(num & 0xFF);
            bytes[offset+1] = (byte)((num >> 8) & 0xFF);
            bytes[offset+2] = (byte)((num >> 16) & 0xFF);
            bytes[offset+3] = (byte)((num >> 24) & 0xFF);
        }

        /// <summary>
        /// Writes only the low 16 bits of num, low byte first; any higher bits are dropped.
        /// </summary>
        public static void Int16ToBytes(Int32 num, ref byte[] bytes, int offset)
        {
            bytes[offset] = (byte)(num & 0xFF);
            bytes[offset+1] = (byte)((num >> 8) & 0xFF);
        }

        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
