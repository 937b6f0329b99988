// The recordings of a unit's custom words, in two files (this program's own formats):
//   CustomData.dat   the recordings one after the other, each the raw samples of a WAV file's "data"
//                    chunk: PCM, 8000 Hz, 16 bits little-endian, mono (see FormatChunk).
//   CustomIndex.dat  one record per recorded word, 12 bytes, little-endian:
//                    int32 word Index (as in CustomSpeech.xml), int32 offset and int32 length, in bytes,
//                    of its recording in CustomData.dat. Records are in word Index order.
// Both files are empty when there are no custom words.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ValreVex.AutoLoadPlus.SpeechEditor.Models
{
    /// <summary>
    /// Where a word's recording lies in CustomData.dat.
    /// </summary>
    public class Recording
    {
        public int Offset { get; set; }

        public int Length { get; set; }
    }

    /// <summary>
    /// Reads, appends and compacts the recordings of CustomData.dat, and reads and writes CustomIndex.dat.
    /// </summary>
    public class SpeechData
    {
        /// <summary>
        /// The index of CustomIndex.dat, by word Index.
        /// </summary>
        public static SortedDictionary<int, Recording> ReadIndex(string indexFile)
        {
            SortedDictionary<int, Recording> index = new SortedDictionary<int, Recording>();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(indexFile)))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    index[reader.ReadInt32()] = new Recording { Offset = reader.ReadInt32(), Length = reader.ReadInt32() };
                }
            }

            return index;
        }

        /// <summary>
        /// Writes CustomIndex.dat.
        /// </summary>
        public static void WriteIndex(string indexFile, SortedDictionary<int, Recording> index)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(indexFile)))
            {
                foreach (KeyValuePair<int, Recording> entry in index)
                {
                    writer.Write(entry.Key);
                    writer.Write(entry.Value.Offset);
                    writer.Write(entry.Value.Length);
                }
            }
        }

        /// <summary>
        /// The samples of one recording.
        /// </summary>
        public byte[] Read(string dataFile, Recording recording)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(dataFile)))
            {
                reader.BaseStream.Position = recording.Offset;
                return reader.ReadBytes(recording.Length);
            }
        }

        /// <summary>
        /// Adds samples at the end of the data file and gives where they lie.
        /// </summary>
        public Recording Append(string dataFile, byte[] samples)
        {
            using (FileStream stream = new FileStream(dataFile, FileMode.Append))
            {
                Recording recording = new Recording { Offset = (int)stream.Position, Length = samples.Length };
                stream.Write(samples, 0, samples.Length);
                return recording;
            }
        }

        /// <summary>
        /// Rewrites the data file with only the recordings of words, and points index at them; the entries
        /// of other words are dropped from index.
        /// </summary>
        public void Clean(string dataFile, SortedDictionary<int, Recording> index, IEnumerable<int> words)
        {
            byte[] old = File.ReadAllBytes(dataFile);
            MemoryStream kept = new MemoryStream();
            SortedDictionary<int, Recording> cleaned = new SortedDictionary<int, Recording>();
            foreach (int word in words.Where(index.ContainsKey))
            {
                Recording recording = index[word];
                cleaned[word] = new Recording { Offset = (int)kept.Length, Length = recording.Length };
                kept.Write(old, recording.Offset, recording.Length);
            }

            index.Clear();
            foreach (KeyValuePair<int, Recording> entry in cleaned)
            {
                index.Add(entry.Key, entry.Value);
            }

            File.WriteAllBytes(dataFile, kept.ToArray());
        }
    }
}
