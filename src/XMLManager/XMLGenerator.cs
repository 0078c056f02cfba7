using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace XMLManager
{
    public class XMLGenerator
    {
        public static void SaveXML(string filePath, object obj, Type objType)
        {
            try
            {
                using (var mtx = new Mutex(false, "{8E1E446C-2E4A-4AB3-AD60-C76F3D017A4B}"))
                {
                    try
                    {
                        mtx.WaitOne();
                        var writer = new XmlSerializer(objType);

                        Stream file;
                        var dirName = filePath;
                        var dirPath = Path.GetDirectoryName(Path.GetFullPath(dirName));
                        if (Directory.Exists(dirPath) == false)
                            Directory.CreateDirectory(dirPath);

                        var filePath_tmp = filePath;

                        filePath += ".tmp";

                        XmlWriter XWriter;

                        try
                        {
                            using (file = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, 1024, FileOptions.WriteThrough))
                            {
                                XWriter = new XmlTextWriter(file, System.Text.Encoding.Unicode);
                                writer.Serialize(XWriter, obj);
                                XWriter.Close();
                            }
                        }
                        catch (Exception)
                        {
                            File.Delete(filePath);
                            throw;
                        }

                        if (File.Exists(filePath_tmp) && File.Exists(filePath))
                        {
                            var attemptsCnt = 0;
                            while (File.Exists(filePath_tmp) && File.Exists(filePath) && attemptsCnt < 3)
                            {
                                try
                                {
                                    if (File.Exists(filePath_tmp) && File.Exists(filePath))
                                        File.Delete(filePath_tmp);
                                }
                                catch (Exception)
                                { }
                                attemptsCnt++;
                                Thread.Sleep(100);
                            }
                        }

                        if (File.Exists(filePath))
                        {
                            var attemptsCnt = 0;
                            while (File.Exists(filePath) && attemptsCnt < 3)
                            {
                                try
                                {
                                    File.Move(filePath, filePath_tmp);
                                }
                                catch (Exception)
                                { }


                                attemptsCnt++;
                                Thread.Sleep(100);
                            }
                        }

                        if (File.Exists(filePath))
                            throw new IOException("Could not replace " + filePath_tmp + " with " + filePath);
                        mtx.ReleaseMutex();
                    }
                    catch (Exception)
                    {
                        mtx.ReleaseMutex();
                        throw;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        public static string CreateXMLString(object obj, Type objType)
        {
            string XMLString = string.Empty;

            try
            {
                var writer = new XmlSerializer(objType);
                var sWriter = new StringWriter();
                writer.Serialize(sWriter, obj);
                XMLString = sWriter.ToString();
            }
            catch (Exception)
            { }
            return XMLString;
        }
    }
}
