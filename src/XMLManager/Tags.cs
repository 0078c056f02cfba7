/*
 * Maps a tags element: association and value attributes on the element itself, and its repeated
 * tag children collected into TagList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "tags")]
    public class Tags
    {
        [XmlElement(ElementName = "tag")]
        public List<Tag> TagList { get; set; } 
        [XmlAttribute(AttributeName = "association")]
        public string Association { get; set; }
        [XmlAttribute(AttributeName = "value")]
        public int Value { get; set; }        
    }
}
