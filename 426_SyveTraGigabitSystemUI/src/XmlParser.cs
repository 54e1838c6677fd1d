/*
 * Saves and loads two settings objects as XML with XmlSerializer: the program file paths
 * (XmlAboutProgramFiles) and the last upload folder (XmlSaveFolderPath). Each write creates or
 * overwrites the whole file, and each read opens an existing one. Serializer errors are logged and
 * turned into a false result. The file is opened outside the try blocks, so an error on open, such
 * as a missing file or no access, is thrown to the caller instead.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    public class XmlParser
    {
        #region 监控程序文件路径

        /// <summary>
        /// Returns true once serialization finishes; the finally block then closes the writer,
        /// which flushes the buffered XML into the file.
        /// </summary>
        public static bool WriteProgramFileXmlConfig(string fileName,XmlAboutProgramFiles mc)
        {
            // FileMode.Create truncates an existing file at once, so a failed serialization leaves
            // an empty or partial file and not the previous settings.
            FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            XmlWriter writer = null;
            try
            {
                writer = XmlWriter.Create(fileStream);
                XmlSerializer xmlFormat = new XmlSerializer(typeof(XmlAboutProgramFiles));
                xmlFormat.Serialize(writer, mc);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                if (writer != null)
                {
                    writer.Close();
                }
                fileStream.Close();
                fileStream.Dispose();
                return false;
            }
            finally
            {
                // Runs after both the return and the catch, so the writer and the stream are
                // closed on every path that got past opening the file.
                if (writer != null)
                {
                    writer.Close();
                }
                fileStream.Close();
                fileStream.Dispose();
            }
        }

        // 读取文件路径
        public static bool ReadProgramFileXmlConfig(string fileName, out XmlAboutProgramFiles mc)
        {
            // mc stays null on every false result, so callers must check the return value before
            // using it.
            mc = null;
            // Opening with ReadWrite access and no sharing means a read-only file cannot be
            // loaded, and the file is locked while it is read.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                XmlReader reader = null;
                try
                {
                    reader = XmlReader.Create(fileStream);
                    XmlSerializer xmlFormat = new XmlSerializer(typeof(XmlAboutProgramFiles));
                    // A file with wrong or damaged XML makes Deserialize throw; this is logged and
                    // returns false.
                    mc = (XmlAboutProgramFiles)xmlFormat.Deserialize(reader);
                    return true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    return false;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
                
        }

        #endregion

        #region 选择上次最后一个上传文件的名字
        /// <summary>
        /// Same pattern as WriteProgramFileXmlConfig: despite its name, folderName is the path of
        /// the XML file that is written.
        /// </summary>
        public static bool WriteLoadProgramXmlConfig(string folderName, XmlSaveFolderPath mc)
        {
            FileStream fileStream = new FileStream(folderName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            XmlWriter writer = null;
            try
            {
                writer = XmlWriter.Create(fileStream);
                XmlSerializer xmlFormat = new XmlSerializer(typeof(XmlSaveFolderPath));
                xmlFormat.Serialize(writer, mc);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                if (writer != null)
                {
                    writer.Close();
                }
                fileStream.Close();
                fileStream.Dispose();
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
                fileStream.Close();
                fileStream.Dispose();
            }
        }

         
        /// <summary>
        /// Despite its name, folderName is the XML file to read; like ReadProgramFileXmlConfig, it
        /// throws on a missing file and returns false on bad content.
        /// </summary>
        public static bool ReadLoadProgramXmlConfig(string folderName, out XmlSaveFolderPath mc)
        {
            mc = null;
            using (FileStream fileStream = new FileStream(folderName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                XmlReader reader = null;
                try
                {
                    reader = XmlReader.Create(fileStream);
                    XmlSerializer xmlFormat = new XmlSerializer(typeof(XmlSaveFolderPath));
                    mc = (XmlSaveFolderPath)xmlFormat.Deserialize(reader);
                    return true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    return false;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
                
        }
        #endregion
    }

}
