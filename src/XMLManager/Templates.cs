/*
 * Maps a templates element: association and value attributes, with each template child becoming
 * one entry of TemplateList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace XMLManager
{
    [XmlRoot(ElementName = "templates")]
    public class Templates
    {
        [XmlElement(ElementName = "template")]
        public List<Template> TemplateList { get; set; }
        [XmlAttribute(AttributeName = "association")]
        public string Association { get; set; }
        [XmlAttribute(AttributeName = "value")]
        public int Value { get; set; }
    }    
}
