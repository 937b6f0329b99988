// Stand-in for ValreVex.RemoteControls.ArcPlus.EepromReader (reads fields of an ArC-16 EEPROM
// image file).
//
// Format (this stub's own): the image file is the EEPROM's bytes as they are (raw binary, byte 0
// first), seen as rows of 8 bytes. A field is addressed by a row and a column 0..7 within that row
// and starts at byte row * 8 + column; it takes whole bytes from there. Fields:
//   boolean  1 byte (0 = false, any other value = true)
//   byte     1 byte
//   string   length bytes, a character each (Latin-1); NUL and 0xFF characters are dropped
//   phrase   length bytes, a word each: word numbers of EsiVocabulary (0 = no word)
// Bytes beyond the end of the file read as 0.
using System.IO;
using System.Linq;
using System.Text;
using ValreVex.RemoteControls.ArcPlus.Esi;

namespace ValreVex.RemoteControls.ArcPlus
{
    /// <summary>
    /// Reads fields of an ArC-16 EEPROM image (see the format above).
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

        public bool GetBoolean(int row, int column)
        {
            return GetByte(row, column) != 0;
        }

        public byte GetByte(int row, int column)
        {
            return GetBytes(row, column, 1)[0];
        }

        public string GetString(int row, int column, int length)
        {
            byte[] characters = GetBytes(row, column, length).Where(c => c != 0 && c != 0xFF).ToArray();
            return Encoding.GetEncoding(28591).GetString(characters);
        }

        public EsiPhrase GetEsiPhrase(int row, int column, int length)
        {
            return new EsiPhrase(GetBytes(row, column, length));
        }

        private byte[] GetBytes(int row, int column, int count)
        {
            return Enumerable.Range(row * 8 + column, count).Select(i => i < m_image.Length ? m_image[i] : (byte)0).ToArray();
        }
    }
}
