// Stand-in for ValreVex.RemoteControls.ArcPlus.Esi.CombinedSpeechFile (the custom-vocabulary cache
// file that packs several files into one .bin).
//
// Format (this stub's own), little-endian, as written by BinaryWriter:
//   4 bytes   ASCII "CSF1"
//   int32     number of files
//   per file: string file name (BinaryWriter: 7-bit-encoded length + UTF-8, name only, no folder),
//             int32 length, then the file's bytes
// A .bin is unpacked into the folder of the same path without the extension
// ("Vocab/1234.bin" -> "Vocab/1234/"), whose files are replaced by the packed ones.
using System;
using System.IO;
using System.Text;

namespace ValreVex.RemoteControls.ArcPlus.Esi
{
    /// <summary>
    /// Packs a set of files into one .bin and unpacks it.
    /// </summary>
    public static class CombinedSpeechFile
    {
        private const string Magic = "CSF1";

        /// <summary>
        /// Unpacks binPath into its folder and returns the folder; throws when the file is missing
        /// or not a combined speech file.
        /// </summary>
        public static string Open(string binPath)
        {
            string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(binPath)), Path.GetFileNameWithoutExtension(binPath));
            using (var reader = new BinaryReader(File.OpenRead(binPath), Encoding.UTF8))
            {
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != Magic)
                {
                    throw new InvalidDataException(binPath + " is not a combined speech file.");
                }

                Directory.CreateDirectory(folder);
                foreach (string file in Directory.GetFiles(folder))
                {
                    File.Delete(file);
                }

                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string name = Path.GetFileName(reader.ReadString());
                    File.WriteAllBytes(Path.Combine(folder, name), reader.ReadBytes(reader.ReadInt32()));
                }
            }

            return folder;
        }

        /// <summary>
        /// As <see cref="Open"/>, but returns "" instead of throwing.
        /// </summary>
        public static string TryOpen(string binPath)
        {
            try
            {
                return Open(binPath);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Packs files (by their names) into binPath; false when a file cannot be read or the .bin
        /// not written.
        /// </summary>
        public static bool TrySave(string binPath, string[] files)
        {
            try
            {
                using (var stream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
                    {
                        writer.Write(Encoding.ASCII.GetBytes(Magic));
                        writer.Write(files.Length);
                        foreach (string file in files)
                        {
                            byte[] data = File.ReadAllBytes(file);
                            writer.Write(Path.GetFileName(file));
                            writer.Write(data.Length);
                            writer.Write(data);
                        }
                    }

                    File.WriteAllBytes(binPath, stream.ToArray());
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
