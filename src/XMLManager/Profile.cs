/*
 * Maps a profile element, tying together a profile's identity, its checksums, its Dataset,
 * Templates, Filemask and AgentInfo sub-objects, scheduling and scan-state fields, and several
 * error-message strings. XmlSerializer fills each property from the child element named in its
 * attribute, leaving value-type properties at 0 and string properties null when the element is
 * absent.
 */
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "profile")]
    public class Profile
    {
        [XmlElement(ElementName = "profileid")]
        public int ProfileID { get; set; }
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }
        /// <summary>
        /// These checksums are 64-bit integers, so their XML text must parse as long values.
        /// </summary>
        [XmlElement(ElementName = "checksum")]
        public long Checksum { get; set; }
        [XmlElement(ElementName = "profilechecksum")]
        public long ProfileChecksum { get; set; }
        /// <summary>
        /// This reads the element spelled classifiychecksum, while ProfileChecksum reads
        /// classifychecksum; a document carrying only one spelling fills only one type's value, the
        /// other staying 0.
        /// </summary>
        [XmlElement(ElementName = "classifiychecksum")]
        public long ClassifyChecksum { get; set; }
        [XmlElement(ElementName = "stopscanchecksum")]
        public long StopScanChecksum { get; set; }
        [XmlElement(ElementName = "odcstatuschecksum")]
        public long ODCStatusChecksum { get; set; }
        [XmlElement(ElementName = "otferrorchecksum")]
        public long OTFErrorChecksum { get; set; }
        [XmlElement(ElementName = "dataset")]
        public Dataset Dataset { get; set; }
        [XmlElement(ElementName = "showregexcount")]
        public int ShowRegexCount { get; set; }
        [XmlElement(ElementName = "templates")]
        public Templates Templates { get; set; }
        /// <summary>
        /// Nested under profile the element name is filemasks; the filemask name on the Filemask
        /// class applies only when it is a document root.
        /// </summary>
        [XmlElement(ElementName = "filemasks")]
        public Filemask FileMask { get; set; }

        /// <summary>
        /// Byte properties such as this and StopScan accept only whole numbers 0 to 255, whereas
        /// ProfileInfo keeps classifynow as a string.
        /// </summary>
        [XmlElement(ElementName = "classifynow")]
        public byte ClassifyNow { get; set; }
        /// <summary>
        /// The schedule is held as plain text with no parsing on read.
        /// </summary>
        [XmlElement(ElementName = "schedule")]
        public string Schedule { get; set; }
        [XmlElement(ElementName = "agenthost")]
        public int AgentHost { get; set; }
        [XmlElement(ElementName = "distributedclassifier")]
        public string DistributedClassifier { get; set; }
        [XmlElement(ElementName = "agentinfo")]
        public AgentInfo AgentInfo { get; set; }

        /// <summary>
        /// These error properties hold message text; an absent element leaves the property null.
        /// </summary>
        [XmlElement(ElementName = "profileinfoexporterror")]
        public string ProfileInfoExportError { get; set; }
        [XmlElement(ElementName = "startsignalexporterror")]
        public string StartSignalExportError { get; set; }
        [XmlElement(ElementName = "stopsignalexporterror")]
        public string StopSignalExportError { get; set; }
        [XmlElement(ElementName = "remotestatusimporterror")]
        public string RemoteStatusImportError { get; set; }
        [XmlElement(ElementName = "profileidimporterror")]
        public string ProfileIdImportError { get; set; }
        [XmlElement(ElementName = "agentnotrunningerror")]
        public string AgentNotRunningError { get; set; }
        [XmlElement(ElementName = "othercommunicationerror1")]
        public string OtherCommunicationError1 { get; set; }

        [XmlElement(ElementName = "stopscan")]
        public byte StopScan { get; set; }
        [XmlElement(ElementName = "lastscanstatus")]
        public string LastScanStatus { get; set; }
        [XmlElement(ElementName = "lastscanstarttime")]
        public string LastScanStartTime { get; set; }
        [XmlElement(ElementName = "lastscanendtime")]
        public string LastScanEndTime { get; set; }
        [XmlElement(ElementName = "lastscanerror")]
        public string LastScanError { get; set; }
        [XmlElement(ElementName = "agentlastactivetime")]
        public string AgentLastActiveTime { get; set; }
        [XmlElement(ElementName = "OnTheFlyClassification")]
        public int OnTheFlyClassification { get; set; }
        [XmlElement(ElementName = "FileServerConnectionString")]
        public string FileServerConnectionString { get; set; }
        /// <summary>
        /// Unlike the long checksums above, this one is a 32-bit int.
        /// </summary>
        [XmlElement(ElementName = "FileServerDBInfoChecksum")]
        public int FileServerDBInfoChecksum { get; set; }
        [XmlElement(ElementName = "OTFErrorString")]
        public string OTFErrorString { get; set; }
        [XmlElement(ElementName = "DBConnectionString")]
        public string DBConnectionString { get; set; }


    }
}
