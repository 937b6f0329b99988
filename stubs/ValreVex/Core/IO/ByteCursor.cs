// Stand-in for the byte-code reading helpers of ValreVex.Core.IO.
using System;

namespace ValreVex.Core.IO
{
    /// <summary>
    /// Reads little-endian values one after another from a byte array. Reading past the end gives
    /// zeros, so short (older) codes read as defaults for their missing tail.
    /// </summary>
    public sealed class ByteCursor
    {
        private readonly byte[] m_data;
        private int m_position;

        public ByteCursor(byte[] data)
        {
            m_data = data ?? new byte[0];
        }

        /// <summary>
        /// True once every byte has been read.
        /// </summary>
        public bool AtEnd
        {
            get { return m_position >= m_data.Length; }
        }

        public byte ReadByte()
        {
            byte value = m_position < m_data.Length ? m_data[m_position] : (byte)0;
            m_position++;
            return value;
        }

        public ushort ReadUInt16()
        {
            return (ushort)(ReadByte() | ReadByte() << 8);
        }

        public int ReadInt32()
        {
            return ReadUInt16() | ReadUInt16() << 16;
        }

        public float ReadSingle()
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(ReadInt32()), 0);
        }
    }
}
