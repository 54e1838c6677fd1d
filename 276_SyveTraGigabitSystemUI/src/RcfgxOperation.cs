/*
 * Reads and writes "rcfgx" scan-board configuration packages, which are zip archives holding
 * exactly one .xml file and one .bin file. Reading extracts the archive into a fixed "tmpFile"
 * folder under ConstValue.TEMP_FOLDER, checks that two files came out, and passes the xml one to
 * RcfgxXml to get either a ScanBoardProperty or a cabinet-coordinate JSON string. Writing goes the
 * other way: SaveScanProToFile writes a .bin and an .xml into TEMP_FOLDER, zips both into the
 * target path and deletes the temporary copies. Both read methods share the same extraction
 * folder, so they clear it before each extraction.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public  class RcfgxOperation
    {
        /// <summary>
        /// Returns true only when the archive extracts to exactly two files, one ending in "bin"
        /// and one in "xml", and RcfgxXml parses the xml into _scanBdProperty. Unzip and file-count
        /// failures set msg to a localized text from hashtable, with a built-in fallback. A missing
        /// file, or two files with another pair of extensions, returns false with msg left empty.
        /// </summary>
        public static   bool GetScanBordInfo(string filePath, Hashtable hashtable, out string msg, out ScanBoardProperty _scanBdProperty)
        {
            _scanBdProperty = new ScanBoardProperty();
            bool result = false;
            msg = "";

            string tempFile = ConstValue.TEMP_FOLDER;
            // The extraction folder is wiped first so that files left by an earlier call do not
            // change the two-file count below.
            if (System.IO.Directory.Exists(tempFile + "tmpFile")) Directory.Delete(tempFile + "tmpFile", true);
            if (System.IO.File.Exists(filePath))
            {
              if (!UnZip(filePath, tempFile + "tmpFile"))
              {
                  string language;
                  if (!CustomTransform.GetLanguageString("pro_unzipFileFailed", hashtable, out language))
                  {
                      language = "解压文件失败！";
                  } 
                  msg = language;
                  return result;
              }

              // Directory.GetFiles gives no guaranteed order, so both the bin/xml and the xml/bin
              // orders are tested below.
              string[]  filePathList = Directory.GetFiles(tempFile + "tmpFile");

                  if (filePathList.Length != 2)
                  {
                      string  language;
                      if (!CustomTransform.GetLanguageString("pro_unzipFileNumberFailed", hashtable, out language))
                      {
                          language = "解压文件数量失败！";
                      }
                      msg = language;
                      return result;
                  }
                  // The extension is everything after the last dot, e.g. "C:\t\tmpFile\b.xml"
                  // gives "xml"; the comparison is case-sensitive, so "XML" matches neither
                  // branch.
                  string tempXml1 = filePathList[0].Substring(filePathList[0].LastIndexOf(".") + 1);
                  string tempXml2 = filePathList[1].Substring(filePathList[1].LastIndexOf(".") + 1);
                
                if (tempXml1 == "bin" && tempXml2 == "xml")
                {
                    result = RcfgxXml.LoadScanProFileBySuffixNew(filePathList[1], "rcfgx",ref _scanBdProperty);
                }
                else if (tempXml1 == "xml" && tempXml2 == "bin")
                {
                    result = RcfgxXml.LoadScanProFileBySuffixNew(filePathList[0], "rcfgx",ref _scanBdProperty);
                }
            }
            else
            {
                result = false;
            }

            ClearMemory();

            return result;
        }

        /// <summary>
        /// Forces a full garbage collection and then blocks until pending finalizers have run.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 箱体的坐标排列方式及接收模组与拼接处理器的对应关系
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="hashtable"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetScanBordInfoCoordinateForCabinetJsonStr(string filePath, Hashtable hashtable, out string msg)
        {
            // Follows the same extract-and-check steps as GetScanBordInfo, but every failure
            // returns string.Empty; msg is set only when extraction or the two-file count fails.
            msg = "";

            string tempFile = ConstValue.TEMP_FOLDER;
            if (System.IO.Directory.Exists(tempFile + "tmpFile")) Directory.Delete(tempFile + "tmpFile", true);
            if (System.IO.File.Exists(filePath))
            {
                if (!UnZip(filePath, tempFile + "tmpFile"))
                {
                    string language;
                    if (!CustomTransform.GetLanguageString("pro_unzipFileFailed", hashtable, out language))
                    {
                        language = "解压文件失败！";
                    }
                    msg = language;
                    return string.Empty;
                }

                string[] filePathList = Directory.GetFiles(tempFile + "tmpFile");

                if (filePathList.Length != 2)
                {
                    string language;
                    if (!CustomTransform.GetLanguageString("pro_unzipFileNumberFailed", hashtable, out language))
                    {
                        language = "解压文件数量失败！";
                    }
                    msg = language;
                    return string.Empty;
                }
                string tempXml1 = filePathList[0].Substring(filePathList[0].LastIndexOf(".") + 1);
                string tempXml2 = filePathList[1].Substring(filePathList[1].LastIndexOf(".") + 1);

                if (tempXml1 == "bin" && tempXml2 == "xml")
                {
                    return RcfgxXml.LoadScanProFileBySuffix_CoordinateForCabinetJsonStr(filePathList[1], "rcfgx");
                }
                // If the two extensions are not one "bin" and one "xml", control falls through to
                // the empty-string return below.
                if (tempXml1 == "xml" && tempXml2 == "bin")
                {
                    return RcfgxXml.LoadScanProFileBySuffix_CoordinateForCabinetJsonStr(filePathList[0], "rcfgx");
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Extracts each entry under unZipDestination, creating subfolders as needed. It returns
        /// false as soon as an entry would resolve outside that folder or a read fails, and files
        /// extracted before that point stay on disk.
        /// </summary>
        static bool  UnZip(string fileToUnZip, string unZipDestination)
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(fileToUnZip)))
            {

                ZipEntry theEntry;
                // nameTmp is the archive's file name without its extension: for "C:\a\b.rcfgx"
                // iPos is 5 and iPos2 is 5, so Substring(5, 1) gives "b". It is only used for a
                // fallback file name.
                int iPos = fileToUnZip.LastIndexOf("\\") + 1;
                int iPos2 = fileToUnZip.LastIndexOf(".") - 1;
                string nameTmp = fileToUnZip.Substring(iPos, iPos2 - iPos + 1);
                try
                {
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string fileName = Path.GetFileName(theEntry.Name);
                        string entryPath = Path.Combine(unZipDestination, theEntry.Name);
                        // Entry names such as "..\x.bin" combine into a path outside the
                        // destination, and such an archive is rejected as a whole.
                        if (!IsInsideFolder(unZipDestination, entryPath))
                        {
                            return false;
                        }
                        string dicName = Path.GetDirectoryName(entryPath);
                        Directory.CreateDirectory(dicName);
                        // Entries that name only a folder have an empty file name; their directory
                        // is already created above and nothing is written for them.
                        if (fileName != String.Empty)
                        {
							FileStream streamWriter = null;
                            try
                            {
                                streamWriter = File.Create(Path.Combine(dicName, fileName));
                            }
                            catch
                            {
                                // If the entry's own name cannot be created, the archive's base
                                // name plus the entry name's last three characters is used, e.g.
                                // archive "b.rcfgx" and entry "config.xml" give "b.xml".
                                fileName = nameTmp + "." + fileName.Substring(fileName.Length - 3, 3);

                                streamWriter = File.Create(Path.Combine(dicName, fileName));
                            }
                            int size = 2048;
                            byte[] data = new byte[2048];
                            try
                            {
                                while (true)
                                {
                                    // ZipInputStream.Read returns the decompressed bytes of the
                                    // current entry only, so a return of 0 means this entry is
                                    // finished and the outer loop moves to the next one.
                                    size = s.Read(data, 0, data.Length);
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
                                // Closing in finally releases the output file even when a read
                                // throws and the method returns false.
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
            }
        }

        /// <summary>
        /// Does exactly what UnZip does, step for step, including the destination check and the
        /// three-character fallback name.
        /// </summary>
        static bool UnZip2(string fileToUnZip, string unZipDestination)
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(fileToUnZip)))
            {

                ZipEntry theEntry;
                int iPos = fileToUnZip.LastIndexOf("\\") + 1;
                int iPos2 = fileToUnZip.LastIndexOf(".") - 1;
                string nameTmp = fileToUnZip.Substring(iPos, iPos2 - iPos + 1);
                try
                {
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string fileName = Path.GetFileName(theEntry.Name);
                        string entryPath = Path.Combine(unZipDestination, theEntry.Name);
                        if (!IsInsideFolder(unZipDestination, entryPath))
                        {
                            return false;
                        }
                        string dicName = Path.GetDirectoryName(entryPath);
                        Directory.CreateDirectory(dicName);
                        if (fileName != String.Empty)
                        {
                            FileStream streamWriter = null;
                            try
                            {
                                streamWriter = File.Create(Path.Combine(dicName, fileName));
                            }
                            catch
                            {
                                fileName = nameTmp + "." + fileName.Substring(fileName.Length - 3, 3);

                                streamWriter = File.Create(Path.Combine(dicName, fileName));
                            }
                            int size = 2048;
                            byte[] data = new byte[2048];
                            try
                            {
                                while (true)
                                {
                                    size = s.Read(data, 0, data.Length);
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
                    return true;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return false;
                }
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // A separator is appended to the root so that a sibling such as "tmpFileX" does not
            // pass the prefix test; the comparison ignores case, as Windows paths do.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies the file one byte at a time into a MemoryStream and returns its contents as an
        /// array whose length equals the file length.
        /// </summary>
        private byte[] ReadBinFormFile(string filePath)
        {
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            MemoryStream ms = new MemoryStream();
            for (int i = 0; i < fs.Length; i++)
            {
                byte[] binValue = new byte[] { br.ReadByte() };
                ms.Write(binValue, 0, 1);
            }
            byte[] commPortProBuffer = ms.ToArray();
            br.Close();
            fs.Close();
            return commPortProBuffer;
        }

        /// <summary>
        /// 存储扫描屏配置文件
        /// </summary>
        /// <param name="rcfgxFilePath">存储文件路径</param>
        /// <param name="scanBdProperty">扫描屏对象</param>
        /// <returns></returns>
        public static bool SaveScanProToFile(string rcfgxFilePath, ScanBoardProperty scanBdProperty)
        {
            //数据管理器中的数据转化成XML文件
            int iPos = rcfgxFilePath.LastIndexOf("\\") + 1;
            int iPos2 = rcfgxFilePath.LastIndexOf(".") - 1;
            // Uses the same base-name slicing as UnZip, e.g. "C:\out\panel.rcfgx" gives "panel",
            // so the temporary files become "panel.xml" and "panel.bin" in TEMP_FOLDER.
            string name = rcfgxFilePath.Substring(iPos, iPos2 - iPos + 1);
            string xmlFile1 = ConstValue.TEMP_FOLDER + name + ".xml";

            string binFile = ConstValue.TEMP_FOLDER + name + ".bin";
            
            // The .bin entry is filled from a new two-element array, so the archive always carries
            // a two-byte bin file of zeros.
            byte[] aaa = new byte[2];
            bool result1 = IsWriteSendCarDataToFile(binFile, aaa);

            bool result2 = RcfgxXml.SerialToXml(xmlFile1, scanBdProperty);

            //压缩文件
            ZipFileFromDirectory(xmlFile1, binFile, ConstValue.TEMP_FOLDER, rcfgxFilePath, 0);
          
            // The temporary files are deleted once the archive exists; a later save with the same
            // base name would overwrite them anyway.
            if (System.IO.File.Exists(xmlFile1))
            {
                File.Delete(xmlFile1);
            }
            if (System.IO.File.Exists(binFile))
            {
                File.Delete(binFile);
            }
            GC.Collect();
            // The result reflects only the bin and xml writes; the zip step returns nothing to
            // check.
            return result1 && result2;
        }

        /// <summary>
        /// 将发送帧字节数据写入到文件中
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sendCarData"></param>
        /// <returns></returns>
        private static bool IsWriteSendCarDataToFile(string filePath,byte[] sendCarData )
        {
            // On null input it returns false without creating a file. Otherwise FileMode.Create
            // truncates any existing file before the bytes are written one at a time.
            if (sendCarData == null || filePath == null) return false;
            using (BinaryWriter p = new BinaryWriter(new FileStream(filePath, FileMode.Create)))
            {
                for (int i = 0; i < sendCarData.Length; i++)
                {
                    p.Write(sendCarData[i]);
                }
                return true;
            }
        }


        /// <summary>
        /// 将指定的两个文件压缩到目标文件中
        /// </summary>
        /// <param name="xmlFileNameWithExtension">要压缩序列化文件路径</param>
        /// <param name="binFileNameWithExtension">要压缩的二进制文件路径</param>
        /// <param name="rootPath">根路径</param>
        /// <param name="destinationPath"></param>
        /// <param name="compressLevel">压缩级别</param>
        private static void ZipFileFromDirectory(string xmlFileNameWithExtension, string binFileNameWithExtension, string rootPath, string destinationPath, int compressLevel)
        {
            List<string> fileNames = new List<string>();
            fileNames.Add(xmlFileNameWithExtension);
            fileNames.Add(binFileNameWithExtension);
            Crc32 crc32 = new Crc32();
            // File.Create overwrites an existing archive at destinationPath.
            FileStream fileStream = File.Create(destinationPath);
            ZipOutputStream zipStream = new ZipOutputStream(fileStream);
            // DefaultCodePage is a static setting, so UTF-8 entry names stay in effect for every
            // later zip operation in the process.
            ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;       
            zipStream.SetLevel(compressLevel);

            try
            {
            foreach (string fileName in fileNames)
            {
                FileStream file = System.IO.File.OpenRead(fileName);
                byte[] buffer = new byte[file.Length];
                file.Read(buffer, 0, buffer.Length);
                // The entry name is the file path with rootPath removed, e.g. TEMP_FOLDER +
                // "panel.xml" becomes "panel.xml".
                ZipEntry entry = new ZipEntry(fileName.Replace(rootPath, string.Empty));
                entry.DateTime = DateTime.Now;
                // Size and Crc are set before PutNextEntry, computed from the whole file that was
                // read into buffer.
                entry.Size = file.Length;
                file.Close();
                crc32.Reset();
                crc32.Update(buffer);
                entry.Crc = crc32.Value;
                zipStream.PutNextEntry(entry);
                zipStream.Write(buffer, 0, buffer.Length);
            }
            fileNames.Clear();
            //将entry写入Zip的结尾：CEN
            zipStream.Finish();
            }
            finally
            {
                // The zip stream is closed before the underlying FileStream, so whatever the zip
                // stream still holds is flushed into the file first.
                zipStream.Close();
                fileStream.Close();
            }
        }
    }
}
