/*
 * Packs files and folders into zip archives with SharpZipLib's ZipOutputStream and extracts
 * archives with ZipInputStream, from a file or from a byte array. Most public methods catch every
 * exception, log it and return a bool; CreateZip and UnZipfile let exceptions reach the caller.
 * Several packing and extraction helpers reuse the single _buffer allocated in the constructor,
 * while Compress, AddFolderToZip and UnZip use local buffers. Every extraction path passes each
 * entry name to CheckEntryName before writing anything. Entry names use forward slashes, and local
 * paths are joined with the backslash held in _pathStr.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.Log;

namespace LCT.Utils.Helpers
{
    public class ZipInfoHelper
    {
        /// <summary>
        /// Shared read/write buffer of _bufSize bytes, used by ZipfileFunc, ZipFolderFunc,
        /// ZipMoreFilesFunc, FileStreamWirte and UnZipfile.
        /// </summary>
        private byte[] _buffer;
        private readonly int _bufSize;
        //压缩等级：仅存储，不压缩
        private const int _iZero = 0;
        //文件分隔符
        private readonly string _pathStr = @"\";
        /// <summary>
        /// bufSize fixes both the length of _buffer and the count requested in each Read on it; the
        /// default is 4096 bytes.
        /// </summary>
        public ZipInfoHelper(int bufSize = 4096)
        {
            _bufSize = bufSize;
            _buffer = new byte[bufSize];
        }
        //压缩文件
        public bool CreateZip(string sourceFilePath, string destinationZipFilePath)
        {
            // Creates the destination's parent folder first so File.Create does not fail on a
            // missing directory.
            Directory.CreateDirectory(Path.GetDirectoryName(destinationZipFilePath));
            using (var stream = new ZipOutputStream(File.Create(destinationZipFilePath)))
            {
                stream.SetLevel(_iZero);  //压缩等级
                // The source folder is passed twice: once as the folder to walk and once as the
                // prefix Compress strips from every entry name.
                Compress(sourceFilePath, stream, sourceFilePath);
                stream.Finish();
                stream.Close();
            }
            // Reports success by whether the archive file exists after the stream is finished; any
            // exception before that goes to the caller instead.
            return File.Exists(destinationZipFilePath) ? true : false;
        }
        //存储到压缩文件中，这里是一个递归调用
        private void Compress(string source, ZipOutputStream s, string staticfile)
        {
            //检测是不是目录
            foreach (string file in Directory.GetFileSystemEntries(source))
            {
                // Subfolders recurse with the same staticfile, so nested files keep their path
                // relative to the top folder that CreateZip was given.
                if (Directory.Exists(file))
                {
                    Compress(file, s, staticfile);
                }
                else
                {
                    //不是就打开文件
                    using (FileStream fs = File.OpenRead(file))
                    {
                        byte[] buffer = new byte[4096];
                        //打开文件，去掉前缀staticfile
                        ZipEntry entry = new ZipEntry(file.Replace(staticfile, string.Empty).Replace(_pathStr, "/").TrimStart('/'));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        //实现压缩数据
                        int sourceBytes;
                        // The loop stops after Read returns 0, so its last pass writes zero bytes.
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
            }
        }
        //压缩多个文件夹
        public bool Zipfile(string[] sourceFolders, string zipFilePath)
        {
            try
            {
                using (FileStream fsOut = new FileStream(zipFilePath, FileMode.Create))//FileMode.create不存在则创建
                {
                    using (ZipOutputStream zipoutputstream = new ZipOutputStream(fsOut))
                    {
                        //调用SharpZipLib中等级数，范围1到9
                        zipoutputstream.SetLevel(9);
                        //循环打包  先缓存到压响流，再到内存
                        foreach (string source in sourceFolders)
                        {
                            // Each folder goes under its own last path segment; "D:\data\logs"
                            // yields entries such as "logs/x.txt". A path ending in a separator
                            // has an empty segment, so its files land at the archive root.
                            AddFolderToZip(zipoutputstream, source, Path.GetFileName(source));
                        }
                    }
                }
                // No explicit Finish is called; the using blocks dispose the zip stream and the
                // file stream before success is logged.
                SystemLogCtrl.Debug("压缩文件完成！");
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("压缩文件出错！" + ex.Message);
                return false;
            }
        }
        //压缩一个文件
        public bool Zipfile(string srcFilePath, string zipFilePath)
        {
            try
            {
                // Errors from ZipfileFunc, such as a missing source file, are logged and turned
                // into false.
                ZipfileFunc(srcFilePath, zipFilePath);
                SystemLogCtrl.Debug("压缩文件完成！");
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Http链路文件升级，压缩文件出错！" + ex.Message);
                return false;
            }
        }
        //压缩一个文件夹
        public bool ZipFolder(string strFile, string zipFilePath)
        {
            //用于检查strFile是以斜杆为结束，如果不是则添加
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
            {
                strFile += Path.DirectorySeparatorChar;
            }
            try
            {
                ZipFolderFunc(strFile, zipFilePath);
                SystemLogCtrl.Debug("压缩文件完成！");
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Debug("压缩文件出错！" + ex.Message);
                return false;
            }
        }
        //压缩多个文件
        public bool ZipMoreFiles(List<string> filePathList, string zipFilePath)
        {
            // CheckFile rejects the whole list if any path is empty or missing, or if the zip
            // already exists, and nothing is written in that case.
            if (!CheckFile(filePathList, zipFilePath))
            {
                return false;
            }
            List<string> fileNameList = new List<string>();
            for (int i = 0; i < filePathList.Count; i++)
            {
                if (filePathList[i] != "")
                {
                    fileNameList.Add(filePathList[i]);
                }
            }
            try
            {
                ZipMoreFilesFunc(zipFilePath, fileNameList);
                SystemLogCtrl.Debug("压缩文件完成！");
                // On success the caller's list is emptied, so callers must not reuse it
                // afterwards.
                filePathList.Clear();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Debug("压缩文件出错！" + ex.Message);
                return false;
            }
        }
        //解压到指定目录
        public bool UnZip(string fileToUnZip, string unZipDestination)
        {
            // Entries are written as they are read, so an exception partway through leaves the
            // files already extracted in place while the method returns false.
            try
            {
                using (ZipInputStream inputStream = new ZipInputStream(File.OpenRead(fileToUnZip)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = inputStream.GetNextEntry()) != null)
                    {
                        CheckEntryName(theEntry.Name);
                        unZipDestination = unZipDestination + "/";
                        string fileName = Path.GetFileName(theEntry.Name);
                        // The target folder is the entry's own directory under the destination, so
                        // nested entries recreate their folder structure.
                        string directoryName = Path.GetDirectoryName(unZipDestination + theEntry.Name) + "/";

                        Directory.CreateDirectory(directoryName);
                        // Directory entries have an empty file name; for those only the folder is
                        // created.
                        if (fileName != String.Empty)
                        {
                            using (FileStream streamWriter = File.Create(directoryName + fileName))
                            {
                                int bufSize = 2048;
                                int count;
                                byte[] data = new byte[bufSize];
                                while ((count = inputStream.Read(data, 0, data.Length)) > 0)
                                {
                                    streamWriter.Write(data, 0, count);
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("FilePathConversion >> UnZip: " + ex.Message);
                return false;
            }
        }

        //解压到本地
        public bool UnZipFiles(string zipFilePath, string entryPath, bool isconvert)
        {
            try
            {
                // The path is trimmed, so leading or trailing spaces in zipFilePath are tolerated.
                using (ZipInputStream inputStream = new ZipInputStream(File.OpenRead(zipFilePath.Trim())))
                {
                    ZipEntry theEntry;
                    while ((theEntry = inputStream.GetNextEntry()) != null)
                    {
                        CheckEntryName(theEntry.Name);
                        // On Windows GetDirectoryName returns backslashes. When the entry is
                        // nested, dir keeps only the top folder plus a backslash, so "a/b/c.txt"
                        // gives "a\", while "a/c.txt" gives "a".
                        string dir = Path.GetDirectoryName(theEntry.Name);
                        if (dir.IndexOf(_pathStr) >= 0)
                        {
                            dir = dir.Substring(0, dir.IndexOf(_pathStr) + 1);
                        }
                        var dd1 = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);
                        string unzipfilepath = GetUnZipPath(theEntry.Name, entryPath, fileName);
                        // True only for entries at most one folder deep. Then the path becomes
                        // entryPath\a for "a/c.txt", or entryPath followed by a trailing backslash
                        // for a root file. Deeper entries keep GetUnZipPath's entryPath\a\b.
                        if (dd1 == dir)
                        {
                            unzipfilepath = entryPath + _pathStr + dir;
                        }
                        // Directory entries write nothing, though GetUnZipPath above has already
                        // created their folder.
                        if (fileName != String.Empty)
                        {
                            // With isconvert true an existing file is deleted first; without it,
                            // File.Create in FileStreamWirte still truncates and overwrites the
                            // file.
                            DeleteFile(unzipfilepath + _pathStr + fileName, isconvert);
                            //2.读取Zip压缩包内当前文件并写入目录
                            FileStreamWirte(inputStream, unzipfilepath + _pathStr + fileName);
                        }
                    }
                }
                SystemLogCtrl.Debug("解压文件完成！");
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Debug("解压文件出错！" + ex.Message);
                return false;
            }
        }

        //从内存解压到指定目录
        public bool UnZipBytes(Byte[] buffer, string entryPath, bool isconvert)
        {
            try
            {
                // Same path mapping as UnZipFiles, but the archive is read from the byte array
                // instead of a file.
                using (ZipInputStream inputStream = new ZipInputStream(new MemoryStream(buffer)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = inputStream.GetNextEntry()) != null)
                    {
                        CheckEntryName(theEntry.Name);
                        string dir = Path.GetDirectoryName(theEntry.Name);
                        if (dir.IndexOf(_pathStr) >= 0)
                        {
                            dir = dir.Substring(0, dir.IndexOf(_pathStr) + 1);
                        }
                        var dd1 = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);
                        // Unlike UnZipFiles, directory entries are skipped before GetUnZipPath, so
                        // folders are created only for entries that hold a file.
                        if (string.IsNullOrEmpty(fileName))
                        {
                            continue;
                        }
                        string unzipfilepath = GetUnZipPath(theEntry.Name, entryPath, fileName);
                        if (dd1 == dir)
                        {
                            unzipfilepath = entryPath + _pathStr + dir;
                        }
                        DeleteFile(unzipfilepath + _pathStr + fileName, isconvert);
                        //2.读取Zip压缩包内当前文件并写入目录
                        FileStreamWirte(inputStream, unzipfilepath + _pathStr + fileName);
                    }
                }
                SystemLogCtrl.Debug("解压文件完成！");
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Debug("解压文件出错！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Extracts only the first entry of the archive and ignores the rest; an empty archive
        /// returns without writing. There is no catch, so CheckEntryName and I/O exceptions reach
        /// the caller.
        /// </summary>
        public void UnZipfile(string zipFilePath, string entryFilePath)
        {
            using (FileStream streamReader = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read))
            using (ZipInputStream fileStreamIn = new ZipInputStream(streamReader))
            {
                ZipEntry fileEntry = fileStreamIn.GetNextEntry();
                if (fileEntry == null)
                {
                    return;
                }
                CheckEntryName(fileEntry.Name);
                // The entry name is appended to entryFilePath, and the folder it implies is
                // created before the file is opened.
                string targetPath = entryFilePath + _pathStr + fileEntry.Name;
                Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                using (FileStream streamWriter = new FileStream(targetPath, FileMode.Create, FileAccess.Write))
                {
                    int size;
                    do
                    {
                        size = fileStreamIn.Read(_buffer, 0, _bufSize);
                        streamWriter.Write(_buffer, 0, size);
                    } while (size > 0);
                }
            }
        }
        #region 函数方法
        //压缩文件夹
        private void AddFolderToZip(ZipOutputStream zipStream, string folderPath, string parentPath)
        {
            //获取文件夹中的所有文件
            string[] files = Directory.GetFiles(folderPath);
            // Files of this folder are written first, then each subfolder is recursed into with
            // its name appended to parentPath.
            string[] subFolders = Directory.GetDirectories(folderPath);

            foreach (string file in files)
            {
                // 创建ZipEntry并设置路径（包括文件夹结构）
                ZipEntry entry = new ZipEntry(Path.Combine(parentPath, Path.GetFileName(file)).Replace("\\", "/"));
                entry.DateTime = System.DateTime.Now;

                // 添加文件到ZIP流
                zipStream.PutNextEntry(entry);
                using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    StreamUtils.Copy(fileStream, zipStream, new byte[4096]);
                }
                zipStream.CloseEntry();
            }
            foreach (string subFolder in subFolders)
            {
                // Example: parentPath "logs" and subfolder "D:\data\logs\sub" give "logs/sub" for
                // the next level.
                string newParentPath = Path.Combine(parentPath, Path.GetFileName(subFolder)).Replace("\\", "/");
                AddFolderToZip(zipStream, subFolder, newParentPath);
            }
        }
        //压缩一个文件
        private void ZipfileFunc(string srcFilePath, string zipFilePath)
        {
            // Writes a single entry named after the source file's name alone, at the stream's
            // default compression level.
            using (var stream = new ZipOutputStream(File.Create(zipFilePath)))
            {
                var fileInfo = new ZipEntry(Path.GetFileName(srcFilePath));
                fileInfo.DateTime = System.DateTime.Now;
                stream.PutNextEntry(fileInfo); //把该文件信息添加到打包列表里
                FileStream fs = File.OpenRead(srcFilePath); //开始打包
                int size;
                do
                {
                    size = fs.Read(_buffer, 0, _bufSize);
                    stream.Write(_buffer, 0, size);
                } while (size > 0);
                stream.Finish();
                stream.Close();
                fs.Close();
            }
        }
        //压缩一个文件夹
        private void ZipFolderFunc(string strFile, string zipFilePath)
        {
            // The CRC is reset and recomputed for each top-level file, then stored on that file's
            // entry after its data is written.
            Crc32 crc = new Crc32();
            string[] filenames = Directory.GetFileSystemEntries(strFile);
            using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
            {
                s.SetLevel(6);
                foreach (string file in filenames)
                {
                    if (Directory.Exists(file))
                    {
                        // Top-level subfolders get names relative to strFile, which relies on
                        // ZipFolder's trailing separator; "D:\pack\sub" gives "sub", and
                        // AddFolderToZip handles everything below it.
                        AddFolderToZip(s, file, file.Substring(strFile.LastIndexOf(_pathStr) + 1));
                    }
                    else
                    {
                        FileStream fileStream = File.OpenRead(file);
                        crc.Reset();
                        ZipEntry entry = new ZipEntry(file.Substring(strFile.LastIndexOf(_pathStr) + 1));
                        entry.DateTime = System.DateTime.Now;
                        s.PutNextEntry(entry);
                        int size;
                        do
                        {
                            size = fileStream.Read(_buffer, 0, _bufSize);
                            // Only the bytes actually read are fed to the CRC, so a short final
                            // read does not mix in stale buffer content.
                            crc.Update(new ArraySegment<byte>(_buffer, 0, size));
                            s.Write(_buffer, 0, size);
                        } while (size > 0);
                        entry.Crc = crc.Value;
                        fileStream.Close();
                    }
                }
                s.Finish();
                s.Close();
            }
        }
        //检测文件存在
        private bool CheckFile(List<string> filePathList, string zipFilePath)
        {
            foreach (string filePath in filePathList)
            {
                if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                {
                    SystemLogCtrl.Debug("源文件不存在！");
                    return false;
                }
            }
            // File.Exists is false for a directory path, so Create runs every time; creating a
            // folder that already exists changes nothing.
            var directoryFullName = Directory.GetParent(zipFilePath).FullName;
            if (!File.Exists(directoryFullName))
            {
                DirectoryInfo dir = new DirectoryInfo(directoryFullName);
                dir.Create();
            }
            // An existing archive is never overwritten: the call fails and the user is asked to
            // choose another path.
            if (new FileInfo(zipFilePath).Exists)
            {
                SystemLogCtrl.Debug("该文件已存在！需要重新选择路径");
                return false;
            }
            return true;
        }
        //压缩多个文件
        private void ZipMoreFilesFunc(string zipFilePath, List<string> filenames)
        {
            using (ZipOutputStream zipoutputstream = new ZipOutputStream(File.Create(zipFilePath)))
            {
                zipoutputstream.SetLevel(9);
                //循环打包  先缓存到压响流，再到内存
                foreach (string file in filenames)
                {
                    // Entries are flat: each file is stored under its own name only, without its
                    // folder.
                    ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                    entry.DateTime = System.DateTime.Now;
                    zipoutputstream.PutNextEntry(entry);
                    using (FileStream fs = File.OpenRead(file))
                    {
                        int sourceBytes;
                        do
                        {
                            sourceBytes = fs.Read(_buffer, 0, _bufSize);
                            zipoutputstream.Write(_buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }
                zipoutputstream.Finish();
                zipoutputstream.Close();
            }
        }
        //文件流写入文件夹
        private void FileStreamWirte(ZipInputStream zipStream, string filePath)
        {
            using (FileStream streamWriter = File.Create(filePath))
            {
                // Copies the current entry's bytes until Read returns 0 or less, which marks the
                // end of that entry.
                while (true)
                {
                    int fileSize = zipStream.Read(_buffer, 0, _bufSize);
                    if (fileSize <= 0)
                    {
                        break;
                    }
                    streamWriter.Write(_buffer, 0, fileSize);
                }
            }
        }
        //删除文件
        private void DeleteFile(string filePath, bool isConvert)
        {
            // The non-short-circuit & evaluates File.Exists even when isConvert is false; the file
            // is deleted only when both are true.
            if (File.Exists(filePath) & isConvert)
            {
                File.Delete(filePath);
            }
        }
        //检查条目名称，确保解压路径不超出目标目录
        private static void CheckEntryName(string entryName)
        {
            // Rejects rooted names and any ".." segment split on either slash, so "a/../b" throws
            // while "a..b/c" passes. The callers' catch blocks turn the throw into false, except
            // in UnZipfile.
            if (Path.IsPathRooted(entryName))
            {
                throw new InvalidDataException("Zip entry path is outside the destination folder: " + entryName);
            }
            foreach (string part in entryName.Split('/', '\\'))
            {
                if (part == "..")
                {
                    throw new InvalidDataException("Zip entry path is outside the destination folder: " + entryName);
                }
            }
        }
        //创建文件夹
        private void CreateDir(string filePath)
        {
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
        }
        //解压文件到原文件夹
        private string GetUnZipPath(string entryName, string entryPath, string fileName)
        {
            //获取当前条目的路径
            string directoryName = Path.GetDirectoryName(entryName);
            //如果目录不希空，就用app路径加上当前条目路径合成路径
            if (directoryName != "")
            {
                // The folder is created whether or not the entry is a file, so directory entries
                // also leave their folder behind.
                CreateDir(entryPath + _pathStr + directoryName); //创建（合成后的）路径，注：如果已存在0也不影响
                // Returns entryPath\directoryName only for nested names with a backslash after the
                // first character, such as "a\b". A single-level folder falls through to
                // entryPath, and UnZipFiles/UnZipBytes then correct that case.
                if (fileName != "" && directoryName.IndexOf(_pathStr) > 0)
                {
                    return entryPath + _pathStr + directoryName;
                }
            }
            else
            {
                if (fileName != "")//如果当前条目的目录为空，就要判断当前条目是否为文件，如果是文件的话 就直接加上app路径
                {
                    return entryPath;
                }
            }
            return entryPath;
        }
        #endregion
    }
}
