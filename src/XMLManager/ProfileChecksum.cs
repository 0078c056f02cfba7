/*
 * Holds a name and two 64-bit checksums; with no XmlRoot, a root element would be named
 * ProfileChecksum.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    public class ProfileChecksum
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "classifychecksum")]
        public long ClassifyChecksum { get; set; }
        [XmlElement(ElementName = "stopscanchecksum")]
        public long StopScanChecksum { get; set; }
    }
}
