/*
 * XML-serializable root that holds a language string and a list of Vocab entries, each serialized
 * as its own Vocab element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValreVex.AutoLoadPlus.SpeechEditor.Models
{
    public class dataroot
    {
        public string Language;

        [XmlElement("Vocab")]
        public List<Vocab> Vocabs;

        public dataroot()
        {
        }

        /// <summary>
        /// Copies the entries into a new list, so later changes to the caller's list don't show
        /// here. A null vocabs throws in the foreach.
        /// </summary>
        public dataroot(string language, List<Vocab> vocabs)
        {
            Language = language;
            Vocabs = new List<Vocab>();
            foreach(Vocab v in vocabs)
            {
                Vocabs.Add(v);
            }
        }
    }
}
