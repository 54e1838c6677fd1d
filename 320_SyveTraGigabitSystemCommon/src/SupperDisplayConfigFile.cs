/*
 * Saves and loads the full list of super displays as one XML file, with each element written and
 * read through SupperDisplayInfo's own XML serialization. Both methods report success as a bool
 * and never throw: any exception gives false, and a failed load also gives a null list. Saving
 * creates the target directory if needed and moves the finished XML into place only after it is
 * fully written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LED超大屏信息保存到文件和从文件加载类
    /// </summary>
    public static class SupperDisplayConfigFile
    {
        /// <summary>
        /// 保存文件
        /// </summary>
        public static bool SaveAllSupperDispalyInfo(String fileName, List<SupperDisplayInfo> infoList)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                FileStream outputStream = null;
                XmlSerializer serializer = null;
                TextWriter writer = null;
                bool result = false;
                try
                {
                    // The layout is written to a temporary file first and only replaces the
                    // previous file once it has been written completely.
                    string tempFileName = fileName + ".tmp";
                    // FileShare.None keeps other readers and writers off the temporary file while
                    // it is being written.
                    outputStream = new FileStream(tempFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    serializer = new XmlSerializer(typeof(List<SupperDisplayInfo>));
                    writer = new StreamWriter(outputStream);
                    serializer.Serialize(writer, infoList);
                    // Closing the StreamWriter flushes it and also closes the underlying
                    // FileStream, so both references are cleared to keep the finally block from
                    // closing the stream again.
                    writer.Close();
                    writer = null;
                    outputStream = null;
                    // File.Replace requires the destination to exist and File.Move requires it to
                    // be absent, so the existing file decides which one is used; the null argument
                    // means no backup copy is kept.
                    if (File.Exists(fileName))
                    {
                        File.Replace(tempFileName, fileName, null);
                    }
                    else
                    {
                        File.Move(tempFileName, fileName);
                    }
                    result = true;
                }
                catch
                {
                    // Serialization, write, replace and move failures all end here, and the method
                    // returns false.
                    result = false;
                }
                finally
                {
                    // Only a failed write leaves the stream open here; its temporary file is not
                    // moved into place, so buffered text need not reach it.
                    if (outputStream != null)
                    {
                        outputStream.Close();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // This outer handler catches failures in the directory check or creation, which
                // happen before the inner try.
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        public static bool LoadAllSupperDisplayInfo(String fileName, out List<SupperDisplayInfo> infoList)
        {
            try
            {
                // A missing directory fails the load without trying to open the file.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    infoList = null;
                    return false;
                }
                FileStream inputStream = null;
                XmlSerializer serializer = null;
                TextReader reader = null;
                infoList = null;
                bool result = false;
                try
                {
                    // FileShare.Read lets other readers open the file at the same time but blocks
                    // writers while it is being read.
                    inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    serializer = new XmlSerializer(typeof(List<SupperDisplayInfo>));
                    reader = new StreamReader(inputStream);
                    infoList = serializer.Deserialize(reader) as List<SupperDisplayInfo>;
                    result = true;
                }
                catch
                {
                    // On failure infoList keeps whatever value it had before the failing step,
                    // which is null unless the deserialization itself succeeded.
                    result = false;
                }
                finally
                {
                    if (inputStream != null)
                    {
                        inputStream.Flush();
                        inputStream.Close();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The out list is reset so every failure path returns null.
                ex.ToString();
                infoList = null;
                return false;
            }
        }
    }
}
