/*
 * Reads and writes sender 3D configuration files, each a zip archive holding one XML-serialized
 * Sender3DConfig, and separately keeps an Emt200Config as plain XML in the config folder. Saving
 * serializes to an intermediate XML file, zips it into the target path and deletes the XML.
 * Reading extracts every entry into the temp folder, deserializes the entries whose path contains
 * ".xml" and then deletes each extracted file. Entries that resolve outside the temp folder are
 * skipped. XML and extraction failures become null, false or an empty list rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    internal class Sender3DConfigAccessor
    {
        /// <summary>
        /// Both paths are fixed in the constructor: extraction and the fallback XML use the temp
        /// folder, and the Emt200 settings live in EmtLocalConfig.xml under the config folder.
        /// </summary>
        private readonly string UnZipTempPath = string.Empty;
        private readonly string Emt200LocalPath = string.Empty;

        public Sender3DConfigAccessor()
        {
            UnZipTempPath = ConstValue.TEMP_FOLDER;
            Emt200LocalPath = Path.Combine(ConstValue.CONFIG_FOLDER,"EmtLocalConfig.xml");
        }

        /// <summary>
        /// 读取本地电影模式设置，主要用于EMT200 
        /// </summary>
        /// <returns></returns>
        public Emt200Config ReadEmt200LocalConfig()
        {
            // A missing file yields null rather than an exception, which is the same result as an
            // unreadable file.
            if (!File.Exists(Emt200LocalPath))
            {
                return null;
            }

            StreamReader sr = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Emt200Config));
                sr = new StreamReader(Emt200LocalPath, Encoding.UTF8);
                object obj = serializer.Deserialize(sr);

                // The type test also rejects a null result, which then falls through to the final
                // return null.
                if (obj is Emt200Config)
                {
                    return obj as Emt200Config;
                }
            }
            catch (Exception ex)
            {
				// The exception text is built and discarded, so a failed read returns null with
				// nothing logged.
				ex.ToString();
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
            return null;
        }

        /// <summary>
        /// 保存EMT本地设置 
        /// </summary>
        /// <returns></returns>
        public bool SaveEmt200LocalConfig(Emt200Config config)
        {
            StreamWriter sw = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Emt200Config));
                // Passing false overwrites any existing file; any exception, including one for a
                // missing config folder, makes the method return false.
                sw = new StreamWriter(Emt200LocalPath, false, Encoding.UTF8);
                serializer.Serialize(sw, config);
                sw.Flush();
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// 从专用3D配置文件读取配置
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public Sender3DConfig ReadConfig(string path)
        {
            // UnZip returns an empty list on any failure, so a bad archive makes this method
            // return null.
            List<string> files = UnZip(path, UnZipTempPath);
            Sender3DConfig config = null;
            if (files != null && files.Count >0)
            {
                foreach(var file in files)
                {
                    // The test matches ".xml" anywhere in the lowercased path; if several entries
                    // match, the last one read wins, even when that read fails and returns null.
                    if(file.ToLower().Contains(".xml"))
                    {
                        config = ReadConfigFromXml(file);
                    }
                    // Every listed file is deleted whether or not it is XML, so extracted files do
                    // not pile up in the temp folder.
                    DelectFile(file);
                }
            }
            return config;
        }
        /// <summary>
        /// 保存为3D配置文件 
        /// </summary>
        /// <param name="config"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool SaveConfig(Sender3DConfig config,string path)
        {
           FileInfo fileInfo = new FileInfo(path);
           // Example: saving to D:\shows\a.3d writes D:\shows\a.xml first, while saving to
           // D:\shows\a.xml would make both names equal.
           string saveXml = Path.Combine(fileInfo.DirectoryName, Path.GetFileNameWithoutExtension(fileInfo.Name)+".xml");
           // When that name is the target itself, the XML is written to the temp folder instead.
           if (string.Equals(saveXml, fileInfo.FullName, StringComparison.OrdinalIgnoreCase))
           {
               // The temp folder may not exist yet, so it is created before the XML is written
               // there; CreateDirectory leaves an existing folder alone.
               Directory.CreateDirectory(UnZipTempPath);
               saveXml = Path.GetFullPath(Path.Combine(UnZipTempPath, fileInfo.Name));
           }
            // Exceptions thrown while zipping are not caught here and reach the caller, whereas
            // XML failures only return false.
            if(SaveConfigToXml(config,saveXml))
            {
                ZipFileFromDirectory(saveXml, path, 0);
                // The intermediate XML is removed once the archive is written, leaving only the
                // zip at the target path.
                DelectFile(saveXml);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存为XML
        /// </summary>
        /// <param name="config"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool SaveConfigToXml(Sender3DConfig config, string path)
        {
            StreamWriter sw = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Sender3DConfig));
                sw = new StreamWriter(path, false, Encoding.UTF8);
                serializer.Serialize(sw, config);
                sw.Flush();
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Sender3DConfig ReadConfigFromXml(string path)
        {
            StreamReader sr = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Sender3DConfig));
                sr = new StreamReader(path, Encoding.UTF8);
                object obj = serializer.Deserialize(sr);

                if(obj is Sender3DConfig)
                {
                    return obj as Sender3DConfig;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
            return null;
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="destinationPath"></param>
        /// <param name="compressLevel"></param>
        private void ZipFileFromDirectory(string srcPath, string destinationPath, int compressLevel)
        {
            //1、建立文件压缩对象
            List<string> filmFileList = new List<string>();
            string directory = new FileInfo(srcPath).DirectoryName;
            filmFileList.Add(srcPath);

            Crc32 crc = new Crc32();
            // File.Create replaces any archive that already exists at the destination.
            ZipOutputStream zipOutput = new ZipOutputStream(File.Create(destinationPath));
            try
            {
            // This static setting makes entry names encode as UTF-8 and stays in effect for later
            // SharpZipLib work in the process.
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            // SaveConfig passes 0, the bottom of the 0–9 range, so the XML is stored with no
            // compression effort.
            zipOutput.SetLevel(compressLevel);
            foreach (string file in filmFileList)
            {
                //2、打开进行压缩的文件，准备读取和压缩文件内部内容
                FileStream filestream = File.OpenRead(file);
                try
                {
                byte[] fileByte = new byte[filestream.Length];
                //3、读取压缩文件中的内容,并放到二进制字节bytes数据中
                filestream.Read(fileByte, 0, fileByte.Length);
                //4、 Zip文件的创建
                string fileKeyName =  file.Replace(directory, string.Empty);
                // Example: D:\shows\a.xml with directory D:\shows gives the entry name \a.xml,
                // which keeps its leading backslash.
                ZipEntry entry = new ZipEntry(fileKeyName);
                entry.DateTime = DateTime.Now;
                entry.Size = filestream.Length;
                // The stream is closed as soon as the bytes are in memory; the second Close in the
                // finally covers exceptions and does no harm after the first.
                filestream.Close();//一定及时关闭filestream
                //5、CRC32校验
                crc.Reset();
                crc.Update(fileByte);
                // Size and CRC are set before PutNextEntry, so they are known when the entry
                // header is written.
                entry.Crc = crc.Value;
                zipOutput.PutNextEntry(entry);
                //6、向压缩文件中添加内容
                zipOutput.Write(fileByte, 0, fileByte.Length);
                }
                finally
                {
                    filestream.Close();
                }
            }
            filmFileList.Clear();
            // Finish writes the zip's central directory, and the Close in the finally then
            // releases the file even if an earlier step threw.
            zipOutput.Finish();
            }
            finally
            {
                zipOutput.Close();
            }
        }


        /// <summary>
        /// 解压配置文件
        /// </summary>
        /// <param name="fileToUnZip"></param>
        /// <param name="unZipDestination"></param>
        /// <returns></returns>
        private List<string> UnZip(string fileToUnZip, string unZipDestination)
        {
            List<string> files = new List<string>();
            try
            {
                using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(fileToUnZip)))
                {
                    ZipEntry ze;

                     // These lines take the archive's base name for the fallback below: for
                     // D:\cfg\show.3d, index is 7, the last dot at 11 gives lasIndex 10, and the
                     // substring is show.
                     int index= fileToUnZip.LastIndexOf("\\") + 1;
                     int lasIndex = fileToUnZip.LastIndexOf(".")-1;
                     // When no dot follows the last backslash, as in D:\cfg\show, lasIndex would
                     // land before the name, so the name runs to the end of the string instead.
                     if (lasIndex < index - 1)
                         lasIndex = fileToUnZip.Length - 1;
                     string fileNameAll = fileToUnZip.Substring(index, lasIndex - index + 1);
                    while ((ze = zipStream.GetNextEntry()) != null)
                    {
                        unZipDestination += @"/";
                        // Entries whose names resolve outside the destination, such as names that
                        // climb with ..\, are logged and skipped rather than written.
                        if (!IsInsideFolder(unZipDestination, unZipDestination + ze.Name))
                        {
                            SystemLogCtrl.Error("Sender3DConfigAccessor >> UnZip >> 条目路径超出解压目录: " + ze.Name);
                            continue;
                        }
                        string fileName = Path.GetFileName(ze.Name);
                        // Subfolders named in the entry are created first, and CreateDirectory
                        // does nothing for folders that already exist.
                        string saveDirectory = Path.GetDirectoryName(unZipDestination + ze.Name) + @"/";
                        Directory.CreateDirectory(saveDirectory);

                        // Directory entries have an empty file name, so for them only the folder
                        // is created and nothing is listed.
                        if (fileName != string.Empty)
                        {
                            FileStream outStream = null;
                            //fix : 中文文件名解压后乱码问题
                            try
                            {
                                outStream = File.Create(saveDirectory + fileName); 
                            }
                            catch(Exception ex)
                            {
                                SystemLogCtrl.Error("Sender3DConfigAccessor >> UnZip >> 解压配置文件失败: "+ex.ToString());
                                // If the file cannot be created, it is named after the archive's
                                // base name plus the entry's last three characters, for example
                                // show.xml, so ReadConfig's .xml test still matches; a name
                                // shorter than three characters makes Substring throw into the
                                // outer catch.
                                fileName = fileNameAll+"."+fileName.Substring(fileName.Length - 3, 3);
                                outStream = File.Create(saveDirectory + fileName);                                
                            }
                            // Paths are listed with backslashes, under the name actually written,
                            // the fallback name included.
                            files.Add(saveDirectory.Replace(@"/", @"\") + fileName);
                            
                            using (outStream)
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];

                                while (true)
                                {
                                    // Read returns 0 at the end of the current entry, which ends
                                    // the 2048-byte copy loop for that entry only.
                                    size = zipStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        outStream.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                
                return files;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Sender3DConfigAccessor >> UnZip >> 解压失败: " + ex.ToString());
                // Any failure discards the names gathered so far and returns an empty list, never
                // null.
                return new List<string>();
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool IsInsideFolder(string folder, string path)
        {
            // The root gets exactly one trailing separator, so C:\temp2\x.xml does not pass for
            // root C:\temp just because the strings share a prefix; the test also ignores case.
            string rootPath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="path"></param>
        private void DelectFile(string path)
        {
            // A missing file is ignored, so deleting the same path twice does no harm.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

    }
}
