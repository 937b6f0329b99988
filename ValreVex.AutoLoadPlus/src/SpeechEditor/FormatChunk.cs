/*
 * Models the "fmt " chunk of a WAV header. One constructor fills in the fixed default format (PCM,
 * mono, 8000 Hz, 16 bits). The other parses the fields from an existing Chunk's data bytes.
 * ToChunk writes the fields back into a new Chunk at the same offsets, and isFormatValid checks
 * parsed values against the defaults.
 */
using ValreVex.AutoLoadPlus.SpeechEditor.Helpers;
using System;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    public class FormatChunk
    {
        // Consts section
        public const Int32 AudioFormat_OFFSET = 0;
        /// <summary>
        /// Offsets into the 16-byte fmt body: two-byte fields sit at 0, 2, 12 and 14, and four-byte
        /// fields at 4 and 8.
        /// </summary>
        public const Int32 NumChannels_OFFSET = 2;
        public const Int32 SampleRate_OFFSET = 4;
        public const Int32 ByteRate_OFFSET = 8;
        public const Int32 BlockAlign_OFFSET = 12;
        public const Int32 BitsPerSample_OFFSET = 14;

        // Default format chunk ID
        public const String ID_VALUE = "fmt ";

        // Audio formats
        public const Int32 FormatChunk_LEN = 16;
        /// <summary>
        /// These defaults are also the only values isFormatValid accepts.
        /// </summary>
        public const Int32 AUDIO_FORMAT = 1;
        public const Int32 NUM_CHANNELS = 1;
        public const Int32 SAMPLE_RATE = 8000;
        public const Int32 BITS_PER_SAMPLE = 16;

        public Int32 audioFormat { get; private set; }
        public Int32 numChannels { get; private set; }
        public Int32 sampleRate { get; private set; }
        public Int32 byteRate { get; private set; }
        public Int32 blockAlign { get; private set; }
        public Int32 bitsPerSample { get; private set; }

        // Create default format for ArcPhone header
        public FormatChunk()
        {
            audioFormat = AUDIO_FORMAT; // 1 for PCM
            numChannels = NUM_CHANNELS; // mono
            sampleRate = SAMPLE_RATE;
            bitsPerSample = BITS_PER_SAMPLE;
            // Derived from the other fields: 8000 * 1 * 16 / 8 gives 16000 bytes per second, and
            // blockAlign is 1 * 16 / 8 = 2 bytes per frame.
            byteRate = (sampleRate * numChannels * bitsPerSample / 8);
            blockAlign = (numChannels * bitsPerSample / 8);
        }

        // Create from existing WAV header
        public FormatChunk(Chunk formatChunk)
        {
            // Validate format
            if (formatChunk.ID != ID_VALUE || formatChunk.size != FormatChunk_LEN)
            {
                // The size must be exactly 16, so any fmt chunk with a longer body is rejected
                // here.
                throw new FormatException("Invalid format chunk format");
            }

            // Create distinct fields
            audioFormat = BitConverter.ToInt16(formatChunk.data, AudioFormat_OFFSET);
            // Each field is read at the same offset that ToChunk writes it to.
            numChannels = BitConverter.ToInt16(formatChunk.data, NumChannels_OFFSET);
            sampleRate = BitConverter.ToInt32(formatChunk.data, SampleRate_OFFSET);
            byteRate = BitConverter.ToInt32(formatChunk.data, ByteRate_OFFSET);
            blockAlign = BitConverter.ToInt16(formatChunk.data, BlockAlign_OFFSET);
            bitsPerSample = BitConverter.ToInt16(formatChunk.data, BitsPerSample_OFFSET);
        }

        // Marshal to Chunk
        public Chunk ToChunk()
        {
            Chunk chunk = new Chunk
            {
                ID = ID_VALUE
            };

            // Six fields of 2+2+4+4+2+2 bytes fill this 16-byte buffer exactly.
            Byte[] data = new Byte[FormatChunk_LEN];
            Helper.Int16ToBytes(audioFormat, ref data, AudioFormat_OFFSET);
            Helper.Int16ToBytes(numChannels, ref data, NumChannels_OFFSET);
            Helper.Int32ToBytes(sampleRate, ref data, SampleRate_OFFSET);
            Helper.Int32ToBytes(byteRate, ref data, ByteRate_OFFSET);
            Helper.Int16ToBytes(blockAlign, ref data, BlockAlign_OFFSET);
            Helper.Int16ToBytes(bitsPerSample, ref data, BitsPerSample_OFFSET);

            chunk.data = data;
            return chunk;
        }

        public Boolean isFormatValid()
        {
            // Checks run in this order and throw on the first mismatch, so the method never
            // returns false; byteRate and blockAlign are not checked.
            if(audioFormat != AUDIO_FORMAT)
            {
                throw new FormatException("File isn't PCM format");
            }
            if(numChannels != NUM_CHANNELS)
            {
                throw new FormatException("File isn't mono");
            }
            if(sampleRate != SAMPLE_RATE)
            {
                throw new FormatException("Sample rate isn't 8kHz");
            }
            if(bitsPerSample != BITS_PER_SAMPLE)
            {
                throw new FormatException("Sample size isn't 16 bits per sample");
            }
            return true;
        }

    }
}
