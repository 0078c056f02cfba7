/*
 * Maps a profileinfo element carrying a profile name and its classify and last-scan status fields,
 * all as strings.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "profileinfo")]
    public class ProfileInfo
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Kept as a string here, so any text is accepted, unlike the byte-typed ClassifyNow on
        /// Profile.
        /// </summary>
        [XmlElement(ElementName = "classifynow")]
        public string ClassifyNow { get; set; }
        [XmlElement(ElementName = "lastscanstatus")]
        public string LastScanStatus { get; set; }
        [XmlElement(ElementName = "lastscanstarttime")]
        public string LastScanStartTime { get; set; }
        [XmlElement(ElementName = "lastscanendtime")]
        public string LastScanEndTime { get; set; }
        [XmlElement(ElementName = "lastscanerror")]
        public string LastScanError { get; set; }
    }
}
