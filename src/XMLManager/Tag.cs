/*
 * Maps a tag element with name, description and type text and a nested patterns element holding
 * its Pattern list and attributes.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "tag")]
    public class Tag
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }
        [XmlElement(ElementName = "type")]
        public string Type { get; set; }
        [XmlElement(ElementName = "patterns")]
        public Patterns Patterns { get; set; }
    }
}
