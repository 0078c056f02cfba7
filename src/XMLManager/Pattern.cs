/*
 * Maps one pattern element, mostly as text; matchcount is read as an integer, HasCheckSum as an
 * XML boolean, and SupportEvidence as a nested supportEvidence object.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "pattern")]
    public class Pattern
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "type")]
        public string Type { get; set; }
        [XmlElement(ElementName = "searchtype")]
        public string SearchType { get; set; }
        [XmlElement(ElementName = "searchfor")]
        public string SearchFor { get; set; }
        [XmlElement(ElementName = "risklevel")]
        public string RiskLevel { get; set; }
        [XmlElement(ElementName = "monetaryvalue")]
        public string MonetaryValue { get; set; }
        /// <summary>
        /// Element names here mix cases, and XML names are case-sensitive, so Templates,
        /// Confidence, HasCheckSum, SupportEvidence, Checksum and DefaultChecksum must keep that
        /// exact capitalization.
        /// </summary>
        [XmlElement(ElementName = "Templates")]
        public string Templates { get; set; }
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }
        [XmlElement(ElementName = "matchcount")]
        public int MatchCount { get; set; }
        [XmlElement(ElementName = "Confidence")]
        public string Confidence { get; set; }
        /// <summary>
        /// XmlSerializer accepts true, false, 1 or 0 for this element; other text makes
        /// deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "HasCheckSum")]
        public bool HasCheckSum { get; set; }
        [XmlElement(ElementName = "SupportEvidence")]
        public supportEvidence supportEvidence { get; set; }
        [XmlElement(ElementName = "Checksum")]
        public string Checksum { get; set; }
        [XmlElement(ElementName = "DefaultChecksum")]
        public string DefaultChecksum { get; set; }
    }
}
