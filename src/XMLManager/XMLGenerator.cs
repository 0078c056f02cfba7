/*
 * Turns objects into XML through XmlSerializer, either as a file or as a string. SaveXML writes a
 * .tmp file beside the target and then swaps it in while holding a named mutex, so writers using
 * the same name, in this or another process, do not interleave. CreateXMLString serializes in
 * memory and signals failure only by returning an empty string.
 */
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
            using (var mtx = new Mutex(false, "{8E1E446C-2E4A-4AB3-AD60-C76F3D017A4B}"))
            {
                try
                {
                    // Blocks with no timeout until the mutex is free; both the success path and
                    // the catch below release it.
                    mtx.WaitOne();
                    var writer = new XmlSerializer(objType);

                    var dirPath = Path.GetDirectoryName(Path.GetFullPath(filePath));
                    if (Directory.Exists(dirPath) == false)
                        Directory.CreateDirectory(dirPath);

                    var filePath_tmp = filePath + ".tmp";

                    try
                    {
                        // FileMode.Create truncates a leftover .tmp, FileShare.None blocks other
                        // opens during the write, and Encoding.Unicode makes the file UTF-16.
                        using (var file = new FileStream(filePath_tmp, FileMode.Create, FileAccess.Write, FileShare.None, 1024, FileOptions.WriteThrough))
                        {
                            var XWriter = new XmlTextWriter(file, System.Text.Encoding.Unicode);
                            writer.Serialize(XWriter, obj);
                            XWriter.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // A failed write removes the partial .tmp so ParseXML cannot fall back to
                        // it, then rethrows.
                        File.Delete(filePath_tmp);
                        throw;
                    }

                    if (File.Exists(filePath) && File.Exists(filePath_tmp))
                    {
                        var attemptsCnt = 0;
                        // Up to three tries, 100 ms apart, to delete the old file; errors are
                        // swallowed and the loop stops once either file is gone.
                        while (File.Exists(filePath) && File.Exists(filePath_tmp) && attemptsCnt < 3)
                        {
                            try
                            {
                                if (File.Exists(filePath) && File.Exists(filePath_tmp))
                                    File.Delete(filePath);
                            }
                            catch (Exception)
                            { }
                            attemptsCnt++;
                            Thread.Sleep(100);
                        }
                    }

                    if (File.Exists(filePath_tmp))
                    {
                        var attemptsCnt = 0;
                        // Up to three tries to rename .tmp onto the target; while the target still
                        // exists File.Move throws, and that is swallowed and retried.
                        while (File.Exists(filePath_tmp) && attemptsCnt < 3)
                        {
                            try
                            {
                                File.Move(filePath_tmp, filePath);
                            }
                            catch (Exception)
                            { }


                            attemptsCnt++;
                            Thread.Sleep(100);
                        }
                    }

                    // A .tmp still present here means the move never succeeded, so the caller gets
                    // an IOException.
                    if (File.Exists(filePath_tmp))
                        throw new IOException("Could not replace " + filePath + " with " + filePath_tmp);
                    mtx.ReleaseMutex();
                }
                catch (Exception)
                {
                    mtx.ReleaseMutex();
                    throw;
                }
            }

        }

        /// <summary>
        /// Returns string.Empty rather than throwing when serialization fails; StringWriter makes
        /// the XML declaration say utf-16.
        /// </summary>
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
