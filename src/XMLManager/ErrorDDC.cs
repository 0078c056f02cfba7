/*
 * Maps one error XML element describing a reported failure; every field is text except the profile
 * id, which must parse as an integer.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "error")]
    public class ErrorDDC
    {
        [XmlElement(ElementName = "classifiertype")]
        public string ClassifierType { get; set; }
        [XmlElement(ElementName = "agentserver")]
        public string AgentServer { get; set; }
        [XmlElement(ElementName = "filepath")]
        public string FilePath { get; set; }
        [XmlElement(ElementName = "errormessage")]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The time stays as the raw text from the XML; nothing here parses it as a date.
        /// </summary>
        [XmlElement(ElementName = "errortime")]
        public string ErrorTime { get; set; }
        [XmlElement(ElementName = "criticality")]
        public string Criticality { get; set; }
        [XmlElement(ElementName = "fileserver")]
        public string FileServer { get; set; }
        /// <summary>
        /// If profileid is absent, ProfileId stays 0.
        /// </summary>
        [XmlElement(ElementName = "profileid")]
        public int ProfileId { get; set; }
    }
}
