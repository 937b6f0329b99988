using System;
using System.IO;
using System.Text;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    /// <summary>
    /// One chunk of a RIFF (WAV) file: a four-character ID, then its size and its bytes.
    /// </summary>
    public class Chunk
    {
        /// <summary>
        /// The four-character ID, e.g. "fmt " or "data".
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// The chunk's bytes (without ID and size).
        /// </summary>
        public byte[] data { get; set; }

        /// <summary>
        /// The number of bytes in data.
        /// </summary>
        public int size
        {
            get { return data.Length; }
        }

        /// <summary>
        /// Reads a chunk at the reader's position: ID, little-endian 32-bit size, the bytes, and the pad
        /// byte that follows an odd size. Throws EndOfStreamException at the end of the stream.
        /// </summary>
        public static Chunk Read(BinaryReader reader)
        {
            byte[] id = reader.ReadBytes(4);
            if (id.Length < 4)
            {
                throw new EndOfStreamException();
            }

            Chunk chunk = new Chunk { ID = Encoding.ASCII.GetString(id) };
            int length = reader.ReadInt32();
            chunk.data = reader.ReadBytes(length);
            if (length % 2 == 1 && reader.BaseStream.Position < reader.BaseStream.Length)
            {
                reader.ReadByte();
            }

            return chunk;
        }

        /// <summary>
        /// Writes the chunk as <see cref="Read"/> reads it.
        /// </summary>
        public void Write(BinaryWriter writer)
        {
            writer.Write(Encoding.ASCII.GetBytes(ID));
            writer.Write(size);
            writer.Write(data);
            if (size % 2 == 1)
            {
                writer.Write((byte)0);
            }
        }
    }
}
