/*
 * Reads XML back into objects with XmlSerializer, from a file or from a string, returning null
 * instead of throwing on any failure, including a missing file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace XMLManager
{
    public class XMLParser
    {
        public static object ParseXML(string filePath, Type objType)
        {
            object obj = null;
            string filePath_tmp = filePath + ".tmp";

            // If only the .tmp left by an interrupted SaveXML exists, that copy is read instead.
            if (File.Exists(filePath) == false && File.Exists(filePath_tmp) == true)
                filePath = filePath_tmp;

            try
            {
                var reader = new XmlSerializer(objType);
                // StreamReader detects the byte-order mark, so UTF-16 files written by SaveXML
                // read correctly.
                using (var file = new StreamReader(filePath))
                {
                    obj = reader.Deserialize(file);
                    file.Close();
                }
            }
            catch (Exception)
            { }
            return obj;
        }

        public static object ParseXMLString(string content, Type objType)
        {
            object obj = null;

            try
            {
                var reader = new XmlSerializer(objType);
                using (var file = new StreamReader(GenerateStreamFromString(content)))
                {
                    obj = reader.Deserialize(file);
                    file.Close();
                }
            }
            catch (Exception)
            { }
            return obj;
        }

        public static Stream GenerateStreamFromString(string content)
        {
            // The writer is flushed and left open, since disposing it would close the stream;
            // Position is reset so reading starts at the beginning.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(content);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
