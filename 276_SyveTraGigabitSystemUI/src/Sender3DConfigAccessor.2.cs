/*
 * Stores a sender 3D configuration as a zip archive holding one XML file, and keeps a separate
 * Emt200 setting as a plain XML file in the config folder. Saving serializes the configuration to
 * an XML file, stores that one file uncompressed in the archive, and then deletes the XML. Reading
 * extracts every archive entry into the temp folder, deserializes each extracted file whose path
 * contains ".xml", and deletes all the extracted files. Failures in XML reading or writing are
 * caught and returned as null or false, while failures while zipping or unzipping reach the
 * caller.
 */
#region

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    class Sender3DConfigAccessor
    {
        #region private filed

        /// <summary>
        /// Both paths are set once in the constructor from ConstValue. UnZipTempPath receives
        /// extracted files, and SaveConfig also writes its XML there when the sibling name would
        /// equal the target.
        /// </summary>
        private readonly string UnZipTempPath = string.Empty;
        private readonly string Emt200LocalPath = string.Empty;

        #endregion

        #region Construction Function

        public Sender3DConfigAccessor()
        {
            UnZipTempPath = ConstValue.TEMP_FOLDER;
            Emt200LocalPath = Path.Combine(ConstValue.CONFIG_FOLDER, "EmtLocalConfig.xml");
        }

        #endregion

        #region Emt200 local config

        /// <summary>
        /// Read Local Emt200 config file
        /// </summary>
        /// <returns></returns>
        public Emt200Config ReadEmt200LocalConfig()
        {
            // A missing file returns null, the same result as an unreadable or malformed file, so
            // callers cannot tell these cases apart.
            if (!File.Exists(Emt200LocalPath)) 
                return null;

            StreamReader reader = null;
            string xml = string.Empty;

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Emt200Config));

                reader = new StreamReader(Emt200LocalPath, Encoding.UTF8);

                object obj = xmlSerializer.Deserialize(reader);
                if (obj is Emt200Config)
                {
                    return obj as Emt200Config;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                string error = e.ToString();
                return null;
            }
            finally
            {
                // reader stays null when the StreamReader constructor throws, so this check is
                // needed before closing it.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Save Local Emt 200 Config File
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveEmt200LocalConfig(Emt200Config config)
        {
            StreamWriter writer = null;
            string xml = string.Empty;

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Emt200Config));

                // Passing false overwrites an existing file. A missing directory or a locked file
                // throws, and the catch turns that into false.
                writer = new StreamWriter(Emt200LocalPath, false, Encoding.UTF8);
                xmlSerializer.Serialize(writer, config);
                writer.Flush();
            }
            catch (Exception e)
            {
                string error = e.ToString();
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
            // This is reached only when serializing and flushing did not throw.
            return true;
        }

        #endregion

        #region public function

        /// <summary>
        /// Read Config File
        /// </summary>
        /// <param name="path">config File Path</param>
        /// <returns>config</returns>
        public Sender3DConfig ReadConfig(string path)
        {
           // Exceptions from UnZip, such as a missing archive or an extracted file that cannot be
           // created, are not caught here.
           List<string> fileList= UnZip(path, UnZipTempPath);
            Sender3DConfig config =null;
            if (fileList !=null&&fileList.Count>0)
            {
                foreach (var file in fileList)
                {
                    // When several files match, the last one processed wins. A matching file that
                    // fails to deserialize resets config to null, even after an earlier file
                    // succeeded.
                    if (file.ToLower().Contains(".xml"))
                    {
                        config = ReadConfigFromXml(file);
                    }
                    // Every extracted file is deleted, XML or not, so no file from this archive
                    // stays in the temp folder.
                    DelectFile(file);
                }
             
            }
            // null when the archive has no file entries or no XML entry, or when the last XML
            // entry failed to deserialize.
            return config;
        }

        /// <summary>
        /// save Config file.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool SaveConfig(Sender3DConfig config,string path)
        {
            FileInfo fileinfo = new FileInfo(path);
            // Example: C:\cfg\a.s3d gives C:\cfg\a.xml, and a name without an extension such as
            // C:\cfg\a also gives C:\cfg\a.xml.
            string tempPath =  Path.Combine(fileinfo.DirectoryName, (fileinfo.Extension.Length == 0 ? fileinfo.Name : fileinfo.Name.Replace(fileinfo.Extension, "")) + ".xml");
            // When that name is the target itself, the XML is written to the temp folder instead.
            if (string.Equals(tempPath, fileinfo.FullName, StringComparison.OrdinalIgnoreCase))
            {
                // Example: for the target C:\cfg\a.xml the XML is written as a.xml in the temp
                // folder. This matters because zipping creates or truncates the target before it
                // reads the source.
                Directory.CreateDirectory(UnZipTempPath);
                tempPath = Path.GetFullPath(Path.Combine(UnZipTempPath, fileinfo.Name));
            }
            // When writing the XML fails, nothing is zipped and any existing archive at path is
            // left as it was.
            if (SaveConfigToXml(config, tempPath))
            {
                 // Level 0 stores the XML without compression. An exception while zipping
                 // propagates and skips deleting the XML.
                 ZipFileFromDirectory(tempPath, path, 0); 
                 DelectFile(tempPath);
                 return true;
            }
          return false;
        }
        #endregion

        #region private function

        /// <summary>
        /// Save config to xml
        /// </summary>
        /// <param name="config"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool SaveConfigToXml(Sender3DConfig config, string path)
        {
            StreamWriter writer = null;
            string xml = string.Empty ;

            try
            {
                // The file at path is overwritten. Any exception, from a bad directory to a
                // serialization error, returns false, and the finally block closes the writer on
                // both paths.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Sender3DConfig));

                writer = new StreamWriter(path, false, Encoding.UTF8);
                xmlSerializer.Serialize(writer, config);
                writer.Flush();
                return true;
            }
            catch (Exception e)
            {
                string error = e.ToString();
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        /// <summary>
        /// Read Xml
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Sender3DConfig ReadConfigFromXml(string path)
        {
            StreamReader reader = null;
            string xml = string.Empty;

            try
            {
                // Works the same way as ReadEmt200LocalConfig but for Sender3DConfig: it returns
                // null on any exception or when the result is not a Sender3DConfig.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Sender3DConfig));

                reader = new StreamReader(path, Encoding.UTF8);

                object obj= xmlSerializer.Deserialize(reader);
                if (obj is Sender3DConfig)
                {
                    return obj as Sender3DConfig;
                }
                else
                {
                  return  null;
                }
            }
            catch (Exception e)
            {
                string error = e.ToString();
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }

        }

        /// <summary>
        /// compress file
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="destinationPath"></param>
        /// <param name="compressLevel"></param>
        private void ZipFileFromDirectory(string srcPath,string destinationPath,int compressLevel)
        {
            List<string> fileList = new List<string>();
            // sPath is the source's directory. Removing it from the full path below leaves the
            // entry name, so C:\cfg\a.xml becomes \a.xml.
            string sPath = new FileInfo(srcPath).DirectoryName;
             // Only srcPath is added, so the loop runs once and the archive holds exactly one
             // entry.
             fileList.Add(srcPath);
           
            //create a new crc generator
            Crc32 crc = new Crc32();
            //zip output
            ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(destinationPath));
            // destinationPath has already been created or truncated at this point, so a failure
            // below leaves an empty or partial archive behind.
            try
            {
            // DefaultCodePage is a static library setting, so setting it to UTF-8 here also
            // applies to later zip operations elsewhere in the process.
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            zipOutputStream.SetLevel(compressLevel);

            foreach (string file in fileList)
            {
                FileStream fileStream = File.OpenRead(file);
                try
                {
                // The whole file is buffered in memory because Size and Crc must be set on the
                // entry before PutNextEntry, ahead of any data.
                byte[] buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, buffer.Length);
                //Create a new Zipentry 
                ZipEntry zipEntry = new ZipEntry(file.Replace(sPath, string.Empty));       
                //Set the date
                zipEntry.DateTime = DateTime.Now;
                zipEntry.Size = fileStream.Length;
                //close the stream
                fileStream.Close();
                // Reset clears the checksum so the value covers only this file's bytes.
                crc.Reset();
                crc.Update(buffer);
                zipEntry.Crc = crc.Value;
                zipOutputStream.PutNextEntry(zipEntry);

                zipOutputStream.Write(buffer, 0, buffer.Length);
                }
                finally
                {
                    fileStream.Close();
                }
            }
            fileList.Clear();

            // Finish writes the archive's central directory; without it the file would not be a
            // complete zip.
            zipOutputStream.Finish();
            }
            finally
            {
                zipOutputStream.Close();
            }
        }
        /// <summary>
        /// uncompress file
        /// </summary>
        /// <param name="fileToUnZip"></param>
        /// <param name="unZipDestination"></param>
        /// <returns></returns>
        private List<string> UnZip(string fileToUnZip, string unZipDestination)
        {
            List<string> fileList = new List<string>();

            ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(fileToUnZip));
         
            ZipEntry zipEntry;
           
            // Gets the archive's base name, the text between the last backslash and the last dot,
            // so C:\cfg\a.s3d gives "a". When no dot follows the last backslash, as in
            // C:\my.dir\abc, endindex is moved to the end and "abc" is used. The name is used only
            // for the fallback below.
            int begin = 0;
            begin = fileToUnZip.LastIndexOf("\\")+1;
            int endindex = 0;
            endindex = fileToUnZip.LastIndexOf(".") - 1;
            if (endindex < begin - 1)
                endindex = fileToUnZip.Length - 1;
            string fileNamestr = fileToUnZip.Substring(begin, endindex - begin + 1);
            // basePath is the destination's full path with a trailing separator. An entry whose
            // resolved path does not start with it, such as one that climbs out with "..", is
            // skipped and not extracted.
            string basePath = Path.GetFullPath(unZipDestination + "/");

            try
            {
            while ((zipEntry = zipInputStream.GetNextEntry()) != null)
            {
                unZipDestination += "/";
                string entryPath = Path.GetFullPath(unZipDestination + zipEntry.Name);
                if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // The entry's folder is created for every entry. A directory entry has an empty
                // file name and gets no further handling.
                string directoryName = Path.GetDirectoryName(unZipDestination + zipEntry.Name)+"/";
                string fileName = Path.GetFileName(zipEntry.Name);

                Directory.CreateDirectory(directoryName);

                if (fileName != string.Empty)
                {
                    FileStream streamWriter = null;
                    try
                    {
                        // If the file cannot be created, for example because the name is not valid
                        // here, a fallback name is tried: the archive's base name plus the entry
                        // name's last three characters. So entry x.xml in a.s3d becomes a.xml. A
                        // second failure propagates.
                        streamWriter = File.Create(directoryName + fileName);
                    }
                    catch
                    {
                        fileName = fileNamestr + "."+fileName.Substring(fileName.Length-3,3);
                        streamWriter = File.Create(directoryName + fileName);
                    }
                    // The name actually written is returned, the fallback name included.
                    fileList.Add(directoryName.Replace("/", "\\") + fileName);
                    try
                    {
                    // Copies the current entry in 2048-byte chunks. ZipInputStream.Read returns 0
                    // at the end of this entry, not of the whole archive, which ends the loop.
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        size = zipInputStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }

                    }
                    finally
                    {
                        // Each output file is closed even when the copy throws.
                        streamWriter.Close();
                    }
                }

            }
            }
            finally
            {
                // The archive stream is closed on success and on failure.
                zipInputStream.Close();
            }
            // An archive that has only directory entries, or whose entries are all skipped, gives
            // an empty list.
            return fileList;
        }

        /// <summary>
        /// delete file
        /// </summary>
        /// <param name="path"></param>
        private void DelectFile(string path)
        {
            // A path that does not exist is ignored, so deleting the same file twice does not
            // throw.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        #endregion
    }
}
