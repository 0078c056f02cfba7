/*
 * Maps a SupportEvidence element: integer enabled and proximity settings, a validation string, and
 * nested keywordsPlusList and keywordsMinusList elements.
 */
namespace XMLManager
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "SupportEvidence")]
    public class supportEvidence
    {
        /// <summary>
        /// Enabled and proximity must be whole numbers and default to 0 when absent.
        /// </summary>
        [XmlElement(ElementName = "Enabled")]
        public int Enabled { get; set; }
        [XmlElement(ElementName = "validation")]
        public string Validation { get; set; }
        [XmlElement(ElementName = "proximity")]
        public int Proximity { get; set; }
        [XmlElement(ElementName = "keywordsPlusList")]
        public KeywordsPlusList KeywordsPlusList { get; set; }
        [XmlElement(ElementName = "keywordsMinusList")]
        public KeywordsMinusList KeywordsMinusList { get; set; }

    }
}
