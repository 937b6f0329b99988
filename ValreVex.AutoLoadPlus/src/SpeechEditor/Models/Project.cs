using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows.Forms;
using ValreVex.RemoteControls.ArcPlus.Esi;

namespace ValreVex.AutoLoadPlus.SpeechEditor.Models
{
    /// <summary>
    /// A custom vocabulary being edited: the unit's built-in words (read-only) and the custom words with
    /// their recordings. On disk a project is a folder holding CustomSpeech.xml, CustomIndex.dat and
    /// CustomData.dat (see Speech and SpeechData); while open, its recordings are edited in a working
    /// copy of CustomData.dat in the temporary folder.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// The Index of the first custom word; lower ones are built into the unit.
        /// </summary>
        public const int FirstCustomIndex = 1024;

        private const string ProjectFilter = "Custom vocabulary (" + SpeechTransferBase.CustomVocabXmlFile + ")|" + SpeechTransferBase.CustomVocabXmlFile;

        private const string WavFilter = "Wave files (*.wav)|*.wav";

        private SoundPlayer m_player;

        public Project()
        {
            vocabulary = new List<Vocab>();
            index = new SortedDictionary<int, Recording>();
            data = new SpeechData();
        }

        /// <summary>
        /// The folder the project was opened from or last saved to; null until opened.
        /// </summary>
        public string folderPath { get; private set; }

        /// <summary>
        /// Every word: the built-in ones, then the custom ones.
        /// </summary>
        public List<Vocab> vocabulary { get; private set; }

        /// <summary>
        /// Where each custom word's recording lies in the working data file, by word Index.
        /// </summary>
        public SortedDictionary<int, Recording> index { get; private set; }

        /// <summary>
        /// Reads, adds and compacts recordings in the data file.
        /// </summary>
        public SpeechData data { get; private set; }

        /// <summary>
        /// The working copy of CustomData.dat.
        /// </summary>
        public string customSpeechDataFileName { get; private set; }

        /// <summary>
        /// The Index of every custom word.
        /// </summary>
        public IEnumerable<int> words
        {
            get { return vocabulary.Where(v => v.Index >= FirstCustomIndex).Select(v => v.Index); }
        }

        /// <summary>
        /// Asks for a project's CustomSpeech.xml and opens its folder.
        /// </summary>
        public bool Open()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = ProjectFilter;
                return dialog.ShowDialog() == DialogResult.OK && Open(Path.GetDirectoryName(dialog.FileName));
            }
        }

        /// <summary>
        /// Opens the project of a folder; false when one of its three files is missing or unreadable.
        /// </summary>
        public bool Open(string folder)
        {
            Speech speech = new Speech();
            if (string.IsNullOrEmpty(folder) || !File.Exists(Path.Combine(folder, SpeechTransferBase.CustomVocabIndexFile))
                || !File.Exists(Path.Combine(folder, SpeechTransferBase.CustomVocabDataFile)) || !speech.Read(Path.Combine(folder, SpeechTransferBase.CustomVocabXmlFile)))
            {
                return false;
            }

            CleanUpTempFiles();
            customSpeechDataFileName = Path.GetTempFileName();
            File.Copy(Path.Combine(folder, SpeechTransferBase.CustomVocabDataFile), customSpeechDataFileName, true);
            index = SpeechData.ReadIndex(Path.Combine(folder, SpeechTransferBase.CustomVocabIndexFile));
            vocabulary = Enumerable.Range(1, EsiVocabulary.Words.Count - 1)
                .Select(i => new Vocab { Index = i, Text = EsiVocabulary.Words[i], Phrases = EsiVocabulary.Words[i] })
                .Concat(speech.Words).ToList();
            folderPath = folder;
            return true;
        }

        /// <summary>
        /// Saves the project to its folder.
        /// </summary>
        public void Save()
        {
            SaveAs(folderPath, false);
        }

        /// <summary>
        /// Asks where to save the project's CustomSpeech.xml and saves the project to that folder.
        /// </summary>
        public void SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = ProjectFilter;
                dialog.FileName = SpeechTransferBase.CustomVocabXmlFile;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SaveAs(Path.GetDirectoryName(dialog.FileName), false);
                }
            }
        }

        /// <summary>
        /// Writes the three files to the folder path (which becomes the project's folder) or, packed, into
        /// the combined file path (signature.bin, which tells which unit files they are, is left to the
        /// transfers). False when no project is open or the combined file cannot be written.
        /// </summary>
        public bool SaveAs(string path, bool packed)
        {
            if (folderPath == null)
            {
                return false;
            }

            string folder = packed ? Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) : path;
            Directory.CreateDirectory(folder);
            string[] files = { Path.Combine(folder, SpeechTransferBase.CustomVocabXmlFile), Path.Combine(folder, SpeechTransferBase.CustomVocabIndexFile), Path.Combine(folder, SpeechTransferBase.CustomVocabDataFile) };
            new Speech { Words = vocabulary.Where(v => v.Index >= FirstCustomIndex).ToList() }.Write(files[0]);
            SpeechData.WriteIndex(files[1], index);
            File.Copy(customSpeechDataFileName, files[2], true);
            if (!packed)
            {
                folderPath = path;
                return true;
            }

            bool saved = CombinedSpeechFile.TrySave(path, files);
            Directory.Delete(folder, true);
            return saved;
        }

        /// <summary>
        /// Deletes the working copy of the data file.
        /// </summary>
        public void CleanUpTempFiles()
        {
            if (customSpeechDataFileName != null)
            {
                File.Delete(customSpeechDataFileName);
                customSpeechDataFileName = null;
            }
        }

        /// <summary>
        /// Whether word is one of the unit's built-in words.
        /// </summary>
        public bool IsSystemWord(string word)
        {
            Vocab entry = Find(word);
            return entry != null && entry.Index < FirstCustomIndex;
        }

        /// <summary>
        /// Asks for a WAV file and adds the word named after it, with its recording.
        /// </summary>
        public bool Add()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = WavFilter;
                return dialog.ShowDialog() == DialogResult.OK && Add(dialog.FileName);
            }
        }

        /// <summary>
        /// Adds the word named after a WAV file (PCM, 8 kHz, 16 bits, mono) with its recording; says why
        /// and gives false when the name is taken or the file is not such a recording.
        /// </summary>
        public bool Add(string wavFile)
        {
            string name = Path.GetFileNameWithoutExtension(wavFile);
            try
            {
                if (Find(name) != null)
                {
                    throw new ArgumentException("\"" + name + "\" is already a word.");
                }

                byte[] samples = ReadWav(wavFile);
                int number = words.Select(i => i + 1).DefaultIfEmpty(FirstCustomIndex).Max();
                index[number] = data.Append(customSpeechDataFileName, samples);
                vocabulary.Add(new Vocab { Index = number, Text = name, Phrases = name });
                return true;
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IOException)
            {
                MessageBox.Show(e.Message, "Unable to add the word");
                return false;
            }
        }

        /// <summary>
        /// Asks for a WAV file and records a custom word again from it.
        /// </summary>
        public void Update(string word)
        {
            Vocab entry = Find(word);
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = WavFilter;
                if (entry == null || entry.Index < FirstCustomIndex || dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    index[entry.Index] = data.Append(customSpeechDataFileName, ReadWav(dialog.FileName));
                }
                catch (Exception e) when (e is FormatException || e is IOException)
                {
                    MessageBox.Show(e.Message, "Unable to update the word");
                }
            }
        }

        /// <summary>
        /// Removes a custom word and its recording (built-in words stay).
        /// </summary>
        public void Delete(string word)
        {
            Vocab entry = Find(word);
            if (entry != null && entry.Index >= FirstCustomIndex)
            {
                vocabulary.Remove(entry);
                index.Remove(entry.Index);
            }
        }

        /// <summary>
        /// Renames a custom word (column: the grid column edited). Throws ArgumentException when the word is
        /// built in, or the new name is empty or another word's.
        /// </summary>
        public void Rename(int column, string oldName, string newName)
        {
            Vocab entry = Find(oldName);
            if (entry == null || entry.Index < FirstCustomIndex)
            {
                throw new ArgumentException("\"" + oldName + "\" is not a custom word.");
            }

            if (string.IsNullOrWhiteSpace(newName))
            {
                throw new ArgumentException("a word needs a name.");
            }

            Vocab other = Find(newName);
            if (other != null && other != entry)
            {
                throw new ArgumentException("\"" + newName + "\" is already a word.");
            }

            entry.Text = entry.Phrases = newName.Trim();
        }

        /// <summary>
        /// Plays a custom word's recording (built-in words are recorded in the unit only) without waiting.
        /// </summary>
        public void Play(int column, string word)
        {
            Vocab entry = Find(word);
            Recording recording;
            if (entry == null || !index.TryGetValue(entry.Index, out recording))
            {
                return;
            }

            MemoryStream wav = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(wav);
            Chunk samples = new Chunk { ID = "data" };
            samples.data = data.Read(customSpeechDataFileName, recording);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(4 + 8 + FormatChunk.FormatChunk_LEN + 8 + samples.size + samples.size % 2);
            writer.Write(Encoding.ASCII.GetBytes("WAVE"));
            new FormatChunk().ToChunk().Write(writer);
            samples.Write(writer);
            wav.Position = 0;
            m_player?.Stop();
            m_player = new SoundPlayer(wav);
            m_player.Play();
        }

        private Vocab Find(string word)
        {
            return vocabulary.FirstOrDefault(v => string.Equals(v.Text, word?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The samples of a WAV file; FormatException when it is not PCM, 8 kHz, 16 bits, mono.
        /// </summary>
        private static byte[] ReadWav(string wavFile)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(wavFile)))
            {
                byte[] header = reader.ReadBytes(12);
                if (header.Length < 12 || Encoding.ASCII.GetString(header, 0, 4) != "RIFF" || Encoding.ASCII.GetString(header, 8, 4) != "WAVE")
                {
                    throw new FormatException(Path.GetFileName(wavFile) + " is not a WAV file.");
                }

                bool formatChecked = false;
                while (true)
                {
                    Chunk chunk = Chunk.Read(reader);
                    if (chunk.ID == FormatChunk.ID_VALUE)
                    {
                        formatChecked = new FormatChunk(chunk).isFormatValid();
                    }
                    else if (chunk.ID == "data")
                    {
                        return formatChecked ? chunk.data : throw new FormatException(Path.GetFileName(wavFile) + " has no format chunk before its samples.");
                    }
                }
            }
        }
    }
}
