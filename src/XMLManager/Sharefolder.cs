/*
 * Maps one sharefolder element: a folder path, server and mailbox name as text, and a
 * site-collection selection read as an integer, 0 when absent.
 */
namespace XMLManager
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "sharefolder")]
    public class Sharefolder
    {
        [XmlElement(ElementName = "folderpath")]
        public string FolderPath { get; set; }
        [XmlElement(ElementName = "server")]
        public string Server { get; set; }
        [XmlElement(ElementName = "mailboxname")]
        public string MailboxName { get; set; }
        [XmlElement(ElementName = "sitecollectionselected")]
        public int SiteCollectionSelected { get; set; }
    }
}
