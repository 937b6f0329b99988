// Stand-in for ValreVex.RemoteControls.ArcPlus.EepromReader (reads fields of an ArC-16 EEPROM
// image file).
//
// Format (this stub's own): the image file is the EEPROM's bytes as they are (raw binary, byte 0
// first). A field is addressed by a byte offset and a bit offset 0..7 within that byte and runs
// over consecutive bits: bit b of byte n is bit number n * 8 + b of the image, bit 0 being a
// byte's least significant bit; a multi-bit value takes its least significant bit first. Fields:
//   boolean  1 bit (1 = true)
//   byte     8 bits
//   string   length characters of 8 bits each (Latin-1); NUL and 0xFF characters are dropped
//   phrase   length words of 8 bits each, word numbers of EsiVocabulary (0 = no word)
// Bits beyond the end of the file read as 0.
using System.IO;
using System.Linq;
using System.Text;
using ValreVex.RemoteControls.ArcPlus.Esi;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// Reads bit fields of an ArC-16 EEPROM image (see the format above).
    /// </summary>
    public class EepromReader
    {
        private readonly byte[] m_image;

        /// <summary>
        /// Reads the image file fileName.
        /// </summary>
        public EepromReader(string fileName)
        {
            m_image = File.ReadAllBytes(fileName);
        }

        public bool GetBoolean(int byteOffset, int bit)
        {
            return GetBits(byteOffset * 8 + bit, 1) != 0;
        }

        public byte GetByte(int byteOffset, int bitOffset)
        {
            return (byte)GetBits(byteOffset * 8 + bitOffset, 8);
        }

        public string GetString(int byteOffset, int bitOffset, int length)
        {
            byte[] characters = Enumerable.Range(0, length).Select(i => GetByte(byteOffset + i, bitOffset)).Where(c => c != 0 && c != 0xFF).ToArray();
            return Encoding.GetEncoding(28591).GetString(characters);
        }

        public EsiPhrase GetEsiPhrase(int byteOffset, int bitOffset, int length)
        {
            return new EsiPhrase(Enumerable.Range(0, length).Select(i => GetByte(byteOffset + i, bitOffset)));
        }

        private int GetBits(int firstBit, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
            {
                int bit = firstBit + i;
                if (bit / 8 < m_image.Length && (m_image[bit / 8] >> (bit % 8) & 1) != 0)
                {
                    value |= 1 << i;
                }
            }

            return value;
        }
    }
}
