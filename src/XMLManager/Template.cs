/*
 * Maps a template element with name, description and type text plus a nested tags element, giving
 * template, tag, pattern nesting.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "template")]
    public class Template
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }
        [XmlElement(ElementName = "type")]
        public string Type { get; set; }
        [XmlElement(ElementName = "tags")]
        public Tags Tags { get; set; }
    }
}
