/*
 * Reads and writes rcfgx screen configuration packages, which are zip archives holding one XML
 * file and one bin file. GetScanBordInfo clears a temp folder, extracts an archive into it with
 * UnZip, and hands the XML entry to RcfgxXml.LoadScanProFileBySuffix. SaveScanProToFile goes the
 * other way: it writes a bin file and the XML from RcfgxXml.SerialToXml into
 * ConstValue.TEMP_FOLDER, packs both with ZipFileFromDirectory, then deletes the temporary copies.
 * Both paths rely on ConstValue.TEMP_FOLDER as shared scratch space.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.ChipMaker;

namespace SyveTra.GigabitSystem.Files
{
	/// <summary>
	/// RcfgxFileOperation 的摘要说明。
	/// </summary>
	public class RcfgxFileOperation
	{

        #region 单元12(3)功能：读取扫描板信息

        /// <summary>
        /// Returns true only when the archive exists, extracts cleanly, contains exactly two files
        /// with a bin and an xml suffix, and the XML loads. msg is set only for the extraction and
        /// file-count failures and stays empty otherwise. _scanBdProperty is always a new object,
        /// which is passed to the loader.
        /// </summary>
        public static bool GetScanBordInfo(string filePath, out string msg, out ScanBoardProperty _scanBdProperty)
        {
            _scanBdProperty = new ScanBoardProperty();
            bool isSucess = false;
            msg = "";
#region 解压

            //判断并删除文件夹
            string destoryPath = ConstValue.TEMP_FOLDER;
            // The folder name is appended to TEMP_FOLDER with no separator added. Any earlier
            // extraction is deleted first, so leftover files cannot change the two-file count
            // checked below.
            if (Directory.Exists(destoryPath + "tmpFile"))
            {
                Directory.Delete(destoryPath + "tmpFile", true);
            }

            //判断文件是否存在
            if (File.Exists(filePath))
            {
                //解压缩文件到文件夹
                if (!UnZip(filePath, destoryPath + "tmpFile"))
                {
                    msg = "解压文件失败！";
                    return isSucess;
                }

                //读取文件
                string[] filepaths = System.IO.Directory.GetFiles(destoryPath + "tmpFile");

                // Files in nested folders are not counted, since GetFiles lists only the top level
                // of tmpFile.
                if (filepaths.Length != 2)
                {
                    msg = "解压文件数量失败！";
                    return isSucess;
                }

                // The suffix is the text after the last dot of the full path; for
                // "...\tmpFile\Screen.xml" that is "xml". The comparison is case-sensitive, so
                // "XML" matches neither branch.
                string fileSuffix1 = filepaths[0].Substring(filepaths[0].LastIndexOf(".") + 1);
                string fileSuffix2 = filepaths[1].Substring(filepaths[1].LastIndexOf(".") + 1);

                //处理xml文件
                if (fileSuffix1 == "bin" && fileSuffix2 == "xml")
                {
                    isSucess = RcfgxXml.LoadScanProFileBySuffix(filepaths[1], "rcfgx", ref _scanBdProperty);
                }
                else if (fileSuffix1 == "xml" && fileSuffix2 == "bin")
                {
                    //处理xml文件
                    isSucess = RcfgxXml.LoadScanProFileBySuffix(filepaths[0], "rcfgx", ref _scanBdProperty);
                }
            }
            else
            {
                isSucess = false;
            }
#endregion
            return isSucess;
        }

        #endregion
        #region 文件解压方法
        /// <summary>
        /// Extracts every entry of the archive under unZipDestination, creating folders as needed.
        /// It returns false when an entry would land outside that folder or when any read or write
        /// throws. Extraction stops at the first such entry, so files written before it stay on
        /// disk.
        /// </summary>
        private static bool UnZip(string fileToUnZip, string unZipDestination)
        {
            Stream stream = File.OpenRead(fileToUnZip);

            using (ZipInputStream zipInputStream = new ZipInputStream(stream))
            {
                ZipEntry zipEntry;

                // Gets the archive's base name for the fallback name below. For
                // "D:\cfg\Screen.rcfgx" the start is after the last backslash and the end is just
                // before the last dot, giving "Screen".
                int nextInde = fileToUnZip.LastIndexOf("\\") + 1;
                int lastIndex = fileToUnZip.LastIndexOf(".") - 1;
                string zipedFileName = fileToUnZip.Substring(nextInde, lastIndex - nextInde + 1);
                try
                {
                    while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        string fileName = Path.GetFileName(zipEntry.Name);
                        string entryFullPath = Path.Combine(unZipDestination, zipEntry.Name);
                        // Entry names are combined with the destination and then checked, so a
                        // name such as "..\x.xml" that resolves above unZipDestination stops the
                        // whole extraction.
                        if (!IsPathInsideFolder(unZipDestination, entryFullPath))
                        {
                            return false;
                        }
                        string directoryName = Path.GetDirectoryName(entryFullPath);

                        Directory.CreateDirectory(directoryName);

                        // An entry whose name ends in a separator is a folder entry; for it only
                        // the directory is created.
                        if (fileName != String.Empty)
                        {
                            FileStream streamWriter = null;

                            try
                            {
                                streamWriter = File.Create(Path.Combine(directoryName, fileName));
                            }
                            catch
                            {
                                // If a file cannot be created under the entry's name, the name is
                                // replaced by the archive base name plus the entry name's last
                                // three characters. An entry ending in "xml" inside Screen.rcfgx
                                // thus becomes "Screen.xml", keeping the suffix GetScanBordInfo
                                // checks. A second failure is caught by the outer handler.
                                fileName = zipedFileName + "." + fileName.Substring(fileName.Length - 3, 3);
                                streamWriter = File.Create(Path.Combine(directoryName, fileName));
                            }
                                int size = 2048;
                                byte[] data = new byte[2048];

                                try
                                {
                                    while (true)
                                    {
                                        // Read returns 0 at the end of the current entry, which
                                        // ends the copy; each pass moves at most 2048 bytes.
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
                                catch (Exception)
                                {
                                    return false;
                                }
                                finally
                                {
                                    // Close runs on every exit from the copy, including the early
                                    // return false, so the output file is released before the
                                    // method returns.
                                    streamWriter.Close();
                                }
                        }
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// Same steps as UnZip, with the same containment check and fallback naming.
        /// </summary>
        private static bool UnZip2(string fileToUnZip, string unZipDestination)
        {
            Stream stream = File.OpenRead(fileToUnZip);

            using (ZipInputStream zipInputStream = new ZipInputStream(stream))
            {
                ZipEntry zipEntry;

                int nextInde = fileToUnZip.LastIndexOf("\\") + 1;
                int lastIndex = fileToUnZip.LastIndexOf(".") - 1;
                string zipedFileName = fileToUnZip.Substring(nextInde, lastIndex - nextInde + 1);
                try
                {
                    while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        string fileName = Path.GetFileName(zipEntry.Name);
                        string entryFullPath = Path.Combine(unZipDestination, zipEntry.Name);
                        if (!IsPathInsideFolder(unZipDestination, entryFullPath))
                        {
                            return false;
                        }
                        string directoryName = Path.GetDirectoryName(entryFullPath);

                        Directory.CreateDirectory(directoryName);

                        if (fileName != String.Empty)
                        {
                            FileStream streamWriter = null;

                            try
                            {
                                streamWriter = File.Create(Path.Combine(directoryName, fileName));
                            }
                            catch
                            {
                                fileName = zipedFileName + "." + fileName.Substring(fileName.Length - 3, 3);
                                streamWriter = File.Create(Path.Combine(directoryName, fileName));
                            }
                            int size = 2048;
                            byte[] data = new byte[2048];

                            try
                            {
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
                            catch (Exception)
                            {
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
                catch (Exception)
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// Both paths are made absolute, and the folder gets exactly one trailing separator, so a
        /// sibling such as "C:\tmp\tmpFile2\a.xml" does not pass as inside "C:\tmp\tmpFile". The
        /// prefix test ignores case.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                                + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 读取文件编译实现

        /// <summary>
        /// Copies the whole file into a new array one byte at a time, reading fs.Length bytes.
        /// </summary>
        private byte[] ReadBinFormFile(string filePath)
		{

            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fs);
            MemoryStream ms = new MemoryStream();

            for (int i = 0; i < fs.Length; i++)
            {
                byte[] buffer = new byte[] { reader.ReadByte() };
                ms.Write(buffer, 0, 1);
            }

            byte[] result = ms.ToArray();

            reader.Close();
            fs.Close();

            return result;
		}
        #endregion


        #region 单元12(2)功能：保存显示屏拼接信息

        //将bin数据和配置页面保存到rcfgx文件
        /// <summary>
        /// 将bin数据和配置页面保存到rcfgx文件
        /// </summary>
        /// <param name="rcfgxFilePath">配置文件路径+配置文件名</param>
        /// <param name="scanBdProperty">扫描板配置信息</param>
        /// <returns></returns>
        public static bool SaveScanProToFile(string rcfgxFilePath, ScanBoardProperty scanBdProperty)
        {
            bool isSucess = true;

            string tmpFile = rcfgxFilePath;

            //取项目名
            int index1 = tmpFile.LastIndexOf("\\") + 1;
            // The project name is the text between the last backslash and the last dot:
            // "D:\cfg\Screen.rcfgx" gives "Screen". The path needs a dot after the last backslash,
            // or the computed length is negative.
            int index2 = tmpFile.LastIndexOf(".") - 1;
            string projectName = tmpFile.Substring(index1, index2 - index1 + 1);

            //临时配置文件路径
            string xmlFile = ConstValue.TEMP_FOLDER + projectName + ".xml";
            string binFile = ConstValue.TEMP_FOLDER + projectName + ".bin";           

            // The bin part is two zero bytes.
            byte[] leadCodeDatas = new byte[2];

            //将RX0数据存入bin文件
            isSucess = IsWriteSendCarDataToFile(binFile, leadCodeDatas);

            // &= keeps a failure from the bin write even if the XML succeeds. The zip step below
            // returns no result and is not included, so only an exception from it signals failure.
            isSucess &= RcfgxXml.SerialToXml(xmlFile, scanBdProperty);

            //压缩文件
            ZipFileFromDirectory(xmlFile, binFile, ConstValue.TEMP_FOLDER,
                                 rcfgxFilePath, 0);

            //删除中间配置文件和bin文件
            if (File.Exists(xmlFile))
            {
                // Once the zip step returns, the temporary files are removed whatever isSucess is.
                File.Delete(xmlFile);
            }

            if (File.Exists(binFile))
            {
                File.Delete(binFile);
            }

            return isSucess;
        }

        /// <summary>
        /// 将RX0数据写到bin文件中
        /// </summary>
        /// <param name="filePath">bin文件路径</param>
        /// <param name="sendCarData">RX0数据</param>
        /// <returns>成功true，失败false</returns>
        private static bool IsWriteSendCarDataToFile(string filePath, byte[] sendCarData)
        {
            if (sendCarData == null || filePath == null)
            {
                return false;
            }

            //创建bin文件对象

            using (BinaryWriter binWriter = new BinaryWriter(new FileStream(filePath, FileMode.Create)))
            {
                //写RX0数据
                for (int i = 0; i < sendCarData.Length; i++)
                {
                    // Bytes are written one at a time; FileMode.Create above has already emptied
                    // any existing file at filePath.
                    binWriter.Write(sendCarData[i]);
                }
            }
            
            return true;
        }
    #endregion
        #region RCFGX文件压缩
	/// <summary>
	/// 压缩文件
	/// </summary>
	private static void ZipFileFromDirectory(string xmlFileNameWithExtension, string binFileNameWithExtension, string rootPath, 
                                             string destinationPath, int compressLevel)
	{
       // Packs exactly the two given files into a new archive at destinationPath, replacing any
       // file already there. Each entry name is the file path with every occurrence of rootPath
       // removed, so "<temp>Screen.xml" is stored as "Screen.xml".
       List<string> allFiles = new List<string>();
       allFiles.Add(xmlFileNameWithExtension);
       allFiles.Add(binFileNameWithExtension);

         Crc32 crc32 =new Crc32();

            FileStream ZipFile = System.IO.File.Create(destinationPath);
            ZipOutputStream ZipStream = new ZipOutputStream(ZipFile);
            // DefaultCodePage is a static setting, so UTF-8 entry names apply to every later zip
            // operation in the process, not just this archive.
            ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;

            // Level 0 means the entries are stored without compression.
            ZipStream.SetLevel(compressLevel);

            try
            {

            foreach (string singlefile in allFiles)
            {
                FileStream streamOriginal = System.IO.File.OpenRead(singlefile);
                // Each file is read whole into memory so that its size and CRC can be set on the
                // entry before PutNextEntry writes the header.
                byte[] buffer = new byte[streamOriginal.Length];
                streamOriginal.Read(buffer, 0, buffer.Length);

                //文件名
                   string fileName = singlefile.Replace(rootPath, string.Empty);

                String entryPath = "" + fileName;
                ZipEntry entry = new ZipEntry(entryPath);
                entry.DateTime = DateTime.Now;

                entry.Size = streamOriginal.Length;
                streamOriginal.Close();
                
                crc32.Reset();
                crc32.Update(buffer);
                entry.Crc = crc32.Value;

                ZipStream.PutNextEntry(entry);
                ZipStream.Write(buffer, 0, buffer.Length);
            }
            allFiles.Clear();
            // Finish writes the zip central directory after the last entry; without it the archive
            // cannot be opened.
            ZipStream.Finish();
            }
            finally
            {
                ZipStream.Close();
            }
	}

    /// <summary>
    /// Does nothing for a null or empty list. Otherwise it stores each file under its own file name
    /// and clears the caller's list afterwards.
    /// </summary>
    private static void ZipFileFromDirectory2(List<string> files, string destinationPath, int compressLevel)
    {
        if (files != null && files.Count > 0)
        {
            Crc32 crc32 = new Crc32();

            FileStream ZipFile = System.IO.File.Create(destinationPath);
            ZipOutputStream ZipStream = new ZipOutputStream(ZipFile);
            ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;

            ZipStream.SetLevel(compressLevel);

            foreach (string singlefile in files)
            {
                FileStream streamOriginal = System.IO.File.OpenRead(singlefile);
                byte[] buffer = new byte[streamOriginal.Length];
                streamOriginal.Read(buffer, 0, buffer.Length);

                //文件名
                String entryPath = "" + Path.GetFileName(singlefile);
                ZipEntry entry = new ZipEntry(entryPath);
                entry.DateTime = DateTime.Now;

                entry.Size = streamOriginal.Length;
                streamOriginal.Close();

                crc32.Reset();
                crc32.Update(buffer);
                entry.Crc = crc32.Value;

                ZipStream.PutNextEntry(entry);
                ZipStream.Write(buffer, 0, buffer.Length);
            }
            files.Clear();
            ZipStream.Finish();
            ZipStream.Close();
        }
    }
	#endregion
    }
}
