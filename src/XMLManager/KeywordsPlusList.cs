/*
 * Maps a keywordsPlusList element, collecting repeated keyword and regex children into two string
 * lists.
 */
namespace XMLManager
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "keywordsPlusList")]
    public class KeywordsPlusList
    {
        [XmlElement(ElementName = "keyword")]
        public List<string> Keyword { get; set; }
        [XmlElement(ElementName = "regex")]
        public List<string> Regex { get; set; }
    }
}
