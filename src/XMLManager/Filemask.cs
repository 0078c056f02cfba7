/*
 * Maps a filemask element: a mode string, a masks element holding repeated filetype strings, and
 * integer size and OCR settings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XMLManager
{
    [XmlRoot(ElementName = "masks")]
    public class Masks
    {
        /// <summary>
        /// Each filetype child of masks becomes one string in the list.
        /// </summary>
        [XmlElement(ElementName = "filetype")]
        public List<string> FileTypes { get; set; }
    }

    [XmlRoot(ElementName = "filemask")]
    public class Filemask
    {             

        [XmlElement(ElementName = "mode")]
        public string Mode { get; set; }
        [XmlElement(ElementName = "masks")]
        public Masks Masks { get; set; }
        [XmlElement(ElementName = "filesizelimit")]
        public int FileSizeLimit { get; set; }
        [XmlElement(ElementName = "ocrenabled")]
        public int OCREnabled { get; set; }
    }
}
