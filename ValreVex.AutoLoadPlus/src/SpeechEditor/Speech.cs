// CustomSpeech.xml (the custom words of a unit) is the XmlSerializer form of Models.dataroot:
//   <dataroot><Language>English</Language>
//     <Vocab><Index>1024</Index><Text>Studio</Text><Phrases>Studio</Phrases></Vocab> ...
//   </dataroot>
// It lists the custom words only (Index 1024 and up); the words built into the unit are not in it.
// An empty file (a unit that was never sent a vocabulary) holds no words.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ValreVex.AutoLoadPlus.SpeechEditor.Models;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    /// <summary>
    /// Reads and writes the custom words of CustomSpeech.xml.
    /// </summary>
    public class Speech
    {
        private const string Language = "English";

        private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(dataroot));

        /// <summary>
        /// The words read, or to write.
        /// </summary>
        public List<Vocab> Words { get; set; } = new List<Vocab>();

        /// <summary>
        /// Reads the words of an XML file; false when it is missing or not a vocabulary.
        /// </summary>
        public bool Read(string xmlFile)
        {
            try
            {
                using (FileStream stream = File.OpenRead(xmlFile))
                {
                    dataroot root = stream.Length == 0 ? new dataroot() : (dataroot)s_serializer.Deserialize(stream);
                    Words = root.Vocabs ?? new List<Vocab>();
                }

                return true;
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the words to an XML file.
        /// </summary>
        public void Write(string xmlFile)
        {
            using (FileStream stream = File.Create(xmlFile))
            {
                s_serializer.Serialize(stream, new dataroot(Language, Words));
            }
        }
    }
}
