/*
 * Maps a dataset XML element: credentials and several string settings, plus every sharefolder
 * child element collected into a list of Sharefolder objects.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "dataset")]
    public class Dataset
    {
        [XmlElement(ElementName = "username")]
        public string Username { get; set; }
        [XmlElement(ElementName = "password")]
        public string Password { get; set; }
        [XmlElement(ElementName = "component")]
        public string Component { get; set; }
        [XmlElement(ElementName = "mailboxtype")]
        public string MailboxType { get; set; }
        [XmlElement(ElementName = "tenantregion")]
        public string TenantRegion { get; set; }
        [XmlElement(ElementName = "templateid")]
        public string TemplateId { get; set; }
        [XmlElement(ElementName = "userteammemberid")]
        public string UserTeamMemberID { get; set; }
        /// <summary>
        /// With XmlElement on a list, each sharefolder appears as a repeated child of dataset, with
        /// no wrapping element around them.
        /// </summary>
        [XmlElement(ElementName = "sharefolder")]
        public List<Sharefolder> Sharefolders { get; set; }
    }
}
