// Stand-in for ValreVex.RemoteControls.ArcPlus.Esi.EsiPhrase (a spoken phrase of vocabulary words)
// and its built-in vocabulary.
//
// A phrase is a sequence of word numbers 1..255 into EsiVocabulary.Words (0 is never a word). Its
// text is the words joined by single spaces; Parse reads that text back (words are single tokens,
// case-insensitive). In byte code (macros, EEPROM images) a word is one byte.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace ValreVex.RemoteControls.ArcPlus.Esi
{
    /// <summary>
    /// The words the unit can speak; a word's number is its index (index 0 is no word).
    /// </summary>
    public static class EsiVocabulary
    {
        /// <summary>Word texts by number; [0] is empty.</summary>
        public static readonly ReadOnlyCollection<string> Words = Array.AsReadOnly(
            (" zero one two three four five six seven eight nine ten eleven twelve thirteen fourteen fifteen"
            + " sixteen seventeen eighteen nineteen twenty thirty forty fifty sixty seventy eighty ninety hundred"
            + " thousand million point minus plus alpha bravo charlie delta echo foxtrot golf hotel india juliet"
            + " kilo lima mike november oscar papa quebec romeo sierra tango uniform victor whiskey x-ray yankee"
            + " zulu volts amps watts kilowatts percent degrees hertz kilohertz megahertz decibels seconds minutes"
            + " hours site studio transmitter antenna tower generator building power forward reflected audio"
            + " modulation plate filament screen voltage current temperature fuel level door smoke intrusion"
            + " commercial utility air conditioner heater fan pump alarm warning critical minor major high low"
            + " normal on off open closed raise lower start stop main auxiliary backup standby remote local"
            + " channel meter status command macro number system operator user hello goodbye welcome please"
            + " enter password pin code invalid accepted denied access call again later press star pound is are"
            + " the a to of and or not at for in has been ready failed").Split(' '));

        /// <summary>The number of a word (case-insensitive), or 0 when it is not a word.</summary>
        public static byte Find(string word)
        {
            for (int i = 1; i < Words.Count; i++)
            {
                if (string.Equals(Words[i], word, StringComparison.OrdinalIgnoreCase))
                {
                    return (byte)i;
                }
            }

            return 0;
        }
    }

    /// <summary>
    /// A spoken phrase: a sequence of vocabulary words. Immutable.
    /// </summary>
    [TypeConverter(typeof(EsiPhraseConverter))]
    public sealed class EsiPhrase
    {
        private readonly byte[] m_words;

        /// <summary>The phrase of no words.</summary>
        public static readonly EsiPhrase Empty = new EsiPhrase(new byte[0]);

        /// <summary>A phrase of word numbers (numbers that are no word are left out).</summary>
        public EsiPhrase(IEnumerable<byte> words)
        {
            m_words = words.Where(w => w > 0 && w < EsiVocabulary.Words.Count).ToArray();
        }

        /// <summary>The word numbers in order.</summary>
        public ReadOnlyCollection<byte> Words
        {
            get { return Array.AsReadOnly(m_words); }
        }

        /// <summary>
        /// The phrase of the words in text (separated by spaces); FormatException for a token that is
        /// not a vocabulary word.
        /// </summary>
        public static EsiPhrase Parse(string text)
        {
            var words = new List<byte>();
            foreach (string token in (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte word = EsiVocabulary.Find(token);
                if (word == 0)
                {
                    throw new FormatException("'" + token + "' is not a vocabulary word.");
                }

                words.Add(word);
            }

            return new EsiPhrase(words);
        }

        public override string ToString()
        {
            return string.Join(" ", m_words.Select(w => EsiVocabulary.Words[w]));
        }
    }

    /// <summary>
    /// Converts an <see cref="EsiPhrase"/> to and from its text (so it can be stored as text).
    /// </summary>
    public sealed class EsiPhraseConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string text ? EsiPhrase.Parse(text) : base.ConvertFrom(context, culture, value);
        }
    }
}
