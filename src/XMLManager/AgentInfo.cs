/*
 * Maps an agentinfo XML element to a server name, share folder path and credentials, all kept as
 * plain strings by XmlSerializer.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "agentinfo")]
    public class AgentInfo
    {
        [XmlElement(ElementName = "server")]
        public string Server { get; set; }
        [XmlElement(ElementName = "sharefolder")]
        public string FolderPath { get; set; }
        [XmlElement(ElementName = "username")]
        public string Username { get; set; }
        [XmlElement(ElementName = "password")]
        public string Password { get; set; }
    }
}
