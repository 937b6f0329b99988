// Stand-in for ValreVex.Core.FastArray (byte-buffer helpers).
using System;

namespace ValreVex.Core
{
    /// <summary>
    /// Byte-buffer helpers.
    /// </summary>
    public static class FastArray
    {
        /// <summary>
        /// A copy of source (null stays null).
        /// </summary>
        public static byte[] CloneBuffer(byte[] source)
        {
            return source == null ? null : (byte[])source.Clone();
        }
    }
}
