namespace ValreVex.AutoLoadPlus.SpeechEditor.Models
{
    /// <summary>
    /// A word of the vocabulary. Index and Text are fields, so that a grid bound to a list of words
    /// shows only Phrases (the speech editor's "English" column).
    /// </summary>
    public class Vocab
    {
        /// <summary>
        /// The word's number: up to 1023 a word built into the unit, from 1024 a custom word.
        /// </summary>
        public int Index;

        /// <summary>
        /// The word's name, by which the project finds it.
        /// </summary>
        public string Text;

        /// <summary>
        /// The English text shown and edited in the grid; the project keeps it equal to Text.
        /// </summary>
        public string Phrases { get; set; }
    }
}
