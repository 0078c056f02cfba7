/*
 * Maps a patterns element: its association and value attributes, and its repeated pattern children
 * as a list with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "patterns")]
    public class Patterns
    {
        [XmlElement(ElementName = "pattern")]
        public List<Pattern> PatternList { get; set; }
        [XmlAttribute(AttributeName = "association")]
        public string Association { get; set; }
        [XmlAttribute(AttributeName = "value")]
        public int Value { get; set; }        
    }
}
