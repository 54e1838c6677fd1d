/*
 * Packs files into a zip archive and extracts zip archives, from a file path or from an in-memory
 * byte array, using SharpZipLib. Compression reads each file whole, names its entry by stripping a
 * root path, and writes the CRC and size ahead of the data. Both extractors walk entries in order,
 * check each target path with IsInsideFolder before writing, create directories as needed, and
 * copy entry data in 2048-byte chunks. Each extractor sets the process-wide
 * ZipConstants.DefaultCodePage to UTF-8 before reading, and CompressFile does the same before its
 * first entry, so entry names are encoded as UTF-8.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Linq;
using System.Text;
namespace PDLayer.License
{
    //Zip压缩解压代码
 public   class ZipOpreration
    {
        /// <summary>  
        /// 压缩文件(包括子目录和文件名)   
        /// </summary>  
        /// <param name="files">压缩的文件数组</param>  
        /// <param name="rootPath">压缩包包含目录的父目录（压缩文件所在目录）</param>  
        /// <param name="destinationPath">压缩包的保存地址(包括目录和压缩包名称)</param>  
        /// <param name="compressLevel">压缩率0(无压缩)-9(压缩率最高)</param>  
        public static void CompressFile(string[] files, string rootPath, string destinationPath, int compressLevel = 0)
        {
            // One checksum object is reused for every entry and is reset before each file, so each
            // CRC covers only that file's bytes.
            Crc32 crc32 = new Crc32();
            FileStream fsOut = File.Create(destinationPath);
            ZipOutputStream zipoutputstream = new ZipOutputStream(fsOut);
            try
            {
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            zipoutputstream.SetLevel(compressLevel);
            foreach (string file in files)//循环对所有的文件和目录进行压缩  
            {
                FileStream fs = File.OpenRead(file);//打开打压缩的文件  
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);

                // The entry name is the file path with rootPath removed, e.g. "C:\root\sub\a.txt"
                // with rootPath "C:\root\" becomes "sub\a.txt", which keeps subfolders inside the
                // archive.
                string tempfile = file.Replace(rootPath, string.Empty);
                ZipEntry entry = new ZipEntry(tempfile);

                // Size and CRC are set before PutNextEntry so the header carries them up front;
                // the whole file is already in buffer, so both are known.
                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;
                fs.Dispose(); fs.Close();
                crc32.Reset();
                crc32.Update(buffer);

                entry.Crc = crc32.Value;
                zipoutputstream.PutNextEntry(entry);
                zipoutputstream.Write(buffer, 0, buffer.Length);
            }
            // Finish writes the archive's central directory; without it the output is not a
            // readable zip. The finally block still closes both streams on failure.
            zipoutputstream.Finish();
            }
            finally
            {
                zipoutputstream.Close();
                fsOut.Dispose();
            }
        }
        /// <summary>  
        /// 解压压缩文件到指定目录  
        /// </summary>  
        /// <param name="fileToUnZip">待解压的文件</param>  
        /// <param name="unZipDestination">解压到的目录</param>  
        public static bool DecompressFile(string fileToUnZip, string unZipDestination, string pwd = null)
        {
            // The input stream is closed in the finally block below, not by the using statement.
            Stream stream = File.OpenRead(fileToUnZip);
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            using (ZipInputStream zipInputStream = new ZipInputStream(stream))
            {
                // A blank or null pwd leaves the stream without a password, so only unencrypted
                // entries can be read.
                if (!String.IsNullOrWhiteSpace(pwd)) { zipInputStream.Password = pwd; }
                ZipEntry theEntry;
                //获取此路径的最后一个斜杠
                var nameStart = fileToUnZip.LastIndexOf("\\") + 1;
                //获取此路径最后一个点(应该是文件扩展名吧)
                var nameEnd = fileToUnZip.LastIndexOf(".") - 1;
                //根据斜杠和点号获取到的文件全名
                var fileNameTxture = fileToUnZip.Substring(nameStart, nameEnd - nameStart + 1);
                // Example of the stem above: "C:\dir\pkg.zip" gives nameStart 7 and nameEnd 9, so
                // the stem is "pkg"; it is used only as a fallback file name.
                try
                {
                    while ((theEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        unZipDestination += "/";//解压目录再加一个斜杠
                        // Every entry is checked before anything is written for it. Returning
                        // false here stops extraction, but files from earlier entries stay on
                        // disk.
                        if (!IsInsideFolder(unZipDestination, unZipDestination + theEntry.Name))
                        {
                            return false;
                        }
                        // For a directory entry such as "sub/" the file name is empty, so only the
                        // directory is created and no data is copied.
                        string directoryNameInZip = Path.GetFileName(theEntry.Name);//获取此实体的文件名
                        //获取此实体位于压缩包中的相对目录(压缩包内的相对目录，但是这里的压缩包相对目录其实是绝对根)
                        string directoryNameInZipPath = Path.GetDirectoryName(unZipDestination + theEntry.Name) + "/";
                        Directory.CreateDirectory(directoryNameInZipPath);//创建真实的相对目录路径
                        //当获取的压缩包相对目录内文件名不为空时
                        if (directoryNameInZip != string.Empty)
                        {
                            FileStream streamWriter = null;
                            try
                            {
                                //创建此相对文件路径全名(因为之前已经创建过相对目录了，所以这里是可行的)
                                streamWriter = File.Create(directoryNameInZipPath + directoryNameInZip);
                            }
                            catch (Exception)
                            {
                                // If the file cannot be created under its own name, it is renamed
                                // to the archive stem plus the last three characters of the entry
                                // name, e.g. entry "data.lic" in "pkg.zip" becomes "pkg.lic".
                                directoryNameInZip = fileNameTxture + "." + directoryNameInZip.Substring(directoryNameInZip.Length - 3, 3);
                                streamWriter = File.Create(directoryNameInZipPath + directoryNameInZip);
                            }
                            int size = 2048;   //定义一次读入的大小
                            byte[] data = new byte[2048];   //定义字节缓冲
                            try
                            {
                                while (true)
                                {
                                    // Read returns 0 at the end of the current entry, which ends
                                    // the copy loop for that entry only.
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
                            catch (Exception ex)
                            {
                                ex.ToString();
                                // Any read or write failure is reported only as false; the
                                // exception text is not kept.
                                return false;

                            }
                            finally
                            {
                                streamWriter.Close();
                            }
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return false;
                }
                finally
                {
                    zipInputStream.Dispose();
                    zipInputStream.Close();
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Same extraction as DecompressFile, but it reads the archive from buffer; targetName is
        /// used only to derive the fallback stem, like the archive path is there.
        /// </summary>
        public static bool DecompressFileBytes(byte[] buffer, string targetName, string unZipDestination, string pwd = null)
        {
            MemoryStream memoryStream = new MemoryStream(buffer);
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            using (ZipInputStream zipInputStream = new ZipInputStream(memoryStream))
            {
                if (!String.IsNullOrWhiteSpace(pwd)) { zipInputStream.Password = pwd; }
                ZipEntry theEntry;
                //获取此路径的最后一个斜杠
                var nameStart = targetName.LastIndexOf("\\") + 1;
                //获取此路径最后一个点(应该是文件扩展名吧)
                var nameEnd = targetName.LastIndexOf(".") - 1;
                //根据斜杠和点号获取到的文件全名
                var fileNameTxture = targetName.Substring(nameStart, nameEnd - nameStart + 1);
                try
                {
                    // The destination is held in a StringBuilder, and a "/" is appended to it for
                    // each entry before the path check.
                    StringBuilder stringBuilder = new StringBuilder(unZipDestination);
                    while ((theEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        stringBuilder.Append("/");
                        if (!IsInsideFolder(stringBuilder.ToString(), stringBuilder.ToString() + theEntry.Name))
                        {
                            return false;
                        }
                        string directoryNameInZip = Path.GetFileName(theEntry.Name);//获取此实体的文件名
                        //获取此实体位于压缩包中的相对目录(压缩包内的相对目录，但是这里的压缩包相对目录其实是绝对根)
                        string directoryNameInZipPath = Path.GetDirectoryName((stringBuilder).ToString() + theEntry.Name) + "/";
                        Directory.CreateDirectory(directoryNameInZipPath);//创建真实的相对目录路径
                        //当获取的压缩包相对目录内文件名不为空时
                        if (directoryNameInZip != string.Empty)
                        {
                            FileStream streamWriter = null;
                            try
                            {
                                //创建此相对文件路径全名(因为之前已经创建过相对目录了，所以这里是可行的)
                                streamWriter = File.Create(directoryNameInZipPath + directoryNameInZip);
                            }
                            catch (Exception)
                            {
                                // The fallback name again uses the last three characters of the
                                // entry's file name after the stem taken from targetName.
                                directoryNameInZip = fileNameTxture + "." + directoryNameInZip.Substring(directoryNameInZip.Length - 3, 3);
                                streamWriter = File.Create(directoryNameInZipPath + directoryNameInZip);
                            }
                            try
                            {
                                int size = 2048;   //定义一次读入的大小
                                byte[] data = new byte[2048];   //定义字节缓冲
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
                            catch (Exception ex)
                            {
                                ex.ToString();
                                return false;
                            }
                            finally
                            {
                                streamWriter.Close();
                            }
                        }
                    }
                    // True means every entry was read and written; a failed path check or any
                    // exception returns false instead.
                    return true;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return false;
                }
            }
        }

        /// <summary>
        /// Tells whether path resolves to a location under baseFolder, which rejects entry names
        /// that climb out with "..".
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // GetFullPath resolves "." and ".." segments, so "C:\out\..\x" is compared as "C:\x".
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops a sibling folder from matching, e.g. root "C:\out\"
                // does not prefix "C:\outside\f".
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            // The comparison ignores case, so "C:\OUT\f" counts as inside "C:\out\".
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
