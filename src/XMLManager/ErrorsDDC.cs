/*
 * Maps an errors root whose repeated error children fill ErrorList.
 */
namespace XMLManager
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "errors")]
    public class ErrorsDDC
    {
        [XmlElement(ElementName="error")]
        public List<ErrorDDC> ErrorList { get; set; }
    }

}
