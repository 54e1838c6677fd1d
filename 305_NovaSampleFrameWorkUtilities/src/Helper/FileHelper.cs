/*
 * Static file-system helpers for writing and reading text or bytes, copying, moving, listing and
 * pruning files, extracting a ZIP archive, and turning objects into XML strings and back with
 * XmlSerializer. Methods that create a file usually call CreateDirectory on its parent folder
 * first, so writing into a missing folder builds the path instead of failing. No state is shared
 * between calls, and each method opens and closes its own streams. Failures take one of three
 * forms depending on the method: logged through LogHelper and reported as false, logged and
 * rethrown, or thrown with no logging, so callers must check which one a method uses.
 */
using Common.Log;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Nova.SampleFrameWork.Utilities.Helper
{
    /// <summary>
    /// Holds only static methods, so instances carry no state.
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 字符串到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="str"></param>
        public static void WriteFile(string fileName, string str)
        {
            // The result of CreateDirectory is not checked here; if the folder cannot be made, the
            // FileStream constructor throws, and nothing in this overload catches it.
            CreateDirectory(Path.GetDirectoryName(fileName));
            // FileMode.Create truncates an existing file, and FileShare.ReadWrite lets other
            // handles read or write the file while this one is open.
            using (FileStream fs = new FileStream(fileName, FileMode.Create,
                FileAccess.Write, FileShare.ReadWrite))
            {
                // Encoding.UTF8 makes the writer put a byte-order mark at the start of the file
                // before the text.
                using (StreamWriter sr = new StreamWriter(fs, Encoding.UTF8))
                {
                    sr.Write(str);
                    sr.Close();
                }
                str = "";
                fs.Close();
            }
        }

        /// <summary>
        /// 文件复制 
        /// </summary>
        /// <param name="oldPath"></param>
        /// <param name="newPath"></param>
        /// <returns></returns>
        public static bool CopyToFile(string oldPath, string newPath)
        {
            // Returns false only when the source is missing; any failure during the copy reaches
            // the caller unlogged.
            if (File.Exists(oldPath))
            {
                CreateDirectory(Path.GetDirectoryName(newPath));
                FileInfo file = new FileInfo(oldPath);
                // The true argument overwrites an existing target file.
                file.CopyTo(newPath, true);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 移动目录
        /// </summary>
        /// <param name="oldDir"></param>
        /// <param name="newDir"></param>
        public static void MoveDirectory(string oldDir, string newDir)
        {
            // A missing source directory is ignored silently; MoveTo throws if newDir already
            // exists, and that exception is not caught here.
            if (Directory.Exists(oldDir))
            {
                DirectoryInfo dif = new DirectoryInfo(oldDir);
                dif.MoveTo(newDir);
            }
        }

        /// <summary>
        /// 字节到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="bytes"></param>
        public static void WriteFileFromBytes(string fileName, byte[] bytes)
        {
            // File.WriteAllBytes creates or overwrites the file, and its exceptions are not
            // caught.
            CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllBytes(fileName, bytes);
        }


        /// <summary>
        /// 获取目录当前文件 
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public static string[] GetFileNames(string directoryPath)
        {
            // Lists only top-level files as full paths; a missing directory throws
            // FileNotFoundException instead of returning an empty array.
            if (!IsExistDirectory(directoryPath))
            {
                throw new FileNotFoundException();
            }
            return Directory.GetFiles(directoryPath);
        }

        /// <summary>
        /// 目录是否存在
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public static bool IsExistDirectory(string directoryPath)
        {
            return Directory.Exists(directoryPath);
        }

        /// <summary>
        /// 使用指定的搜索模式检索指定目录中的文件名，并可以选择搜索所有子目录
        /// </summary>
        /// <param name="directoryPath">文件目录</param>
        /// <param name="searchPattern">搜索字符串</param>
        /// <param name="isSearchChild">是否搜索所有子目录</param>
        public static string[] GetFileNames(string directoryPath, string searchPattern, bool isSearchChild)
        {
            // A missing directory throws FileNotFoundException. Only IOException is logged before
            // being rethrown, and any other error passes through unlogged.
            if (IsExistDirectory(directoryPath))
            {
                try
                {
                    if (!isSearchChild)
                    {
                        // The pattern uses the platform wildcards * and ?, so "*.xml" lists
                        // matching files at this level only, or at every depth when isSearchChild
                        // is true.
                        return Directory.GetFiles(directoryPath, searchPattern, SearchOption.TopDirectoryOnly);
                    }
                    else
                    {
                        return Directory.GetFiles(directoryPath, searchPattern, SearchOption.AllDirectories);
                    }
                }
                catch (IOException exp)
                {
                    LogHelper.WriteLog("FileHelper.GetFileNames", exp, ErrLevel.Error, PathEnum.Patch);
                    throw;
                }
            }
            else
            {
                throw new FileNotFoundException();
            }
        }

        /// <summary>
        /// 获取文件目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static List<string> GetAllFilePath(string path)
        {
            // Collects files level by level: the root, each child folder, and everything below
            // each grandchild through SearchOption.AllDirectories, so together the loops cover the
            // whole tree. For root R holding R\a.txt, R\c\b.txt and R\c\d\e\f.txt, the list is
            // those three full paths in that order.
            List<string> ret = new List<string>();
            try
            {
                var dir = new DirectoryInfo(path);
                FileInfo[] fileArray = dir.GetFiles();
                foreach (FileInfo file in fileArray)
                {
                    ret.Add(file.FullName);
                }
                DirectoryInfo[] childeDir = dir.GetDirectories();
                foreach (DirectoryInfo childDir in childeDir)
                {
                    FileInfo[] fileArray1 = childDir.GetFiles();
                    foreach (FileInfo file1 in fileArray1)
                    {
                        ret.Add(file1.FullName);
                    }
                    DirectoryInfo[] childeDir1 = childDir.GetDirectories();
                    foreach (DirectoryInfo childDir1 in childeDir1)
                    {
                        FileInfo[] fileArray2 = childDir1.GetFiles("*", SearchOption.AllDirectories);
                        foreach (FileInfo file2 in fileArray2)
                        {
                            ret.Add(file2.FullName);
                        }
                    }
                }
                return ret;
            }
            catch (Exception exp)
            {
                // Any error is logged and the paths gathered so far are returned, so a partial
                // list looks the same as a complete one.
                LogHelper.WriteLog("FileHelper.GetAllFilePath", exp, ErrLevel.Error, PathEnum.Patch);
                return ret;
            }
        }

        /// <summary>
        /// 复制文件（源路径文件;目标路径文件;是否可以重写）
        /// </summary>
        /// <param name="orignPath"></param>
        /// <param name="newPath"></param>
        /// <param name="overwrite"></param>
        /// <returns></returns>
        public static bool CopyFile(string orignPath, string newPath, bool overwrite)
        {
            try
            {
                // A missing source returns false. Every other failure, including an existing
                // target when overwrite is false, is logged and rethrown.
                if (!File.Exists(orignPath))
                    return false;
                CreateDirectory(Path.GetDirectoryName(newPath));
                File.Copy(orignPath, newPath, overwrite);
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.CopyFile", exp, ErrLevel.Error, PathEnum.Patch);
                throw;
            }
        }

        /// <summary>
        /// 根据文件创建时间删除文件
        /// </summary>
        /// <param name="dir">文件夹路径</param>
        /// <param name="time">创建时间</param>
        /// <returns></returns>
        public static bool DeleteFileByTime(string dir, int time)
        {
            try
            {
                // The first pass deletes *.log files anywhere under dir once their creation time
                // is at least time days old; files with other extensions are not deleted.
                DirectoryInfo father = new DirectoryInfo(dir);
                var t = father.GetFiles("*.log", SearchOption.AllDirectories);
                foreach (var item in t)
                {
                    TimeSpan daySpan = System.DateTime.Now - item.CreationTime;

                    // TimeSpan.Days counts whole days. With time = 7, a file created 7 days 3
                    // hours ago (Days = 7) is deleted, and one 6 days 23 hours old (Days = 6) is
                    // kept.
                    if (daySpan.Days >= time)
                        File.Delete(item.FullName);
                }
                //遍历空目录
                var f = father.GetDirectories("*", SearchOption.AllDirectories);
                // Sorting by path length, longest first, visits subfolders before their parents,
                // so a parent that becomes empty once its children go is removed in the same pass.
                // dir itself stays, because GetDirectories returns only descendants.
                foreach (var item in f.OrderByDescending(d => d.FullName.Length))
                {
                    //该文件夹下 没有文件也没有下级文件夹则删除文件夹
                    if(item.GetFiles("*", SearchOption.AllDirectories).Count()==0
                       && item.GetDirectories("*", SearchOption.AllDirectories).Count()==0)
                    {
                        // Non-recursive Delete; the two checks above make sure the folder is
                        // empty.
                        Directory.Delete(item.FullName);
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                // Any failure stops the work partway, is logged, and gives false; files and
                // folders already deleted stay deleted.
                LogHelper.WriteLog("FileHelper.DeleteFileByTime", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
        }

        /// <summary>
        /// ZIP解压缩
        /// </summary>
        /// <param name="zip">zip压缩文件</param>
        /// <param name="result">文件列表</param> 
        /// <param name="directory">展开路径</param>
        /// <returns></returns>
        public static bool UnzipToFlies(string zip, out List<string> result, string directory = "")
        {
            // result holds bare file names without folders for each file entry, and it is filled
            // even when nothing is extracted. Entries a/x.txt and b/x.txt both appear as x.txt.
            result = new List<string>();
            try
            {
                if (!File.Exists(zip))
                {
                    return false;
                }
                // An empty or omitted directory only lists the entries and writes no files.
                var writeToFile = !string.IsNullOrEmpty(directory);
                if (writeToFile)
                {
                    //如果解压目录已经存在，则删除	 
                    if (Directory.Exists(directory))
                    {
                        // Extraction first removes an existing target folder recursively, so
                        // anything already in it is lost before the archive is read.
                        Directory.Delete(directory, true);
                    }
                    //创建解压目录	
                    Directory.CreateDirectory(directory);
                }
                using (Stream fileStreamIn = File.OpenRead(zip))
                using (var zipInStream = new ZipInputStream(fileStreamIn))
                {
                    ZipEntry entry;
                    var fileName = "";
                    // ZipInputStream walks entries in order; after GetNextEntry, Read returns only
                    // that entry's data until it returns 0.
                    while ((entry = zipInStream.GetNextEntry()) != null)
                    {
                        fileName = Path.GetFileName(entry.Name);
                        // Folder entries, whose names end in a separator, give an empty file name
                        // and are skipped.
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // The name is recorded before the path check, so an entry rejected
                            // below still appears in result.
                            result.Add(fileName);
                            if (writeToFile)
                            {
                                //指定解压路径			
                                string targetPath;
                                // An entry that would land outside the target folder is skipped
                                // instead of failing the whole extraction.
                                if (!TryGetExtractPath(directory, entry.Name, out targetPath))
                                {
                                    continue;
                                }
                                string directoryName = Path.GetDirectoryName(entry.Name);
                                if (!string.IsNullOrEmpty(directoryName))
                                {
                                    // Creates the entry's own subfolder under the target;
                                    // top-level entries need none, because the target was created
                                    // above.
                                    Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                                }
                                //解压文件			
                                if (fileName != String.Empty)
                                {
                                    //输出文件
                                    using (FileStream fileStreamOut = File.Create(targetPath))
                                    {
                                        int size;
                                        var buffer = new byte[2048];
                                        while (true)
                                        {
                                            // Copies the entry in 2048-byte chunks; a short read
                                            // is written as it is, and only 0 ends the entry.
                                            size = zipInStream.Read(buffer, 0, buffer.Length);
                                            if (size > 0)
                                            {
                                                fileStreamOut.Write(buffer, 0, size);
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
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure, including a corrupt archive, gives false. result keeps the names
                // gathered so far, and some files may already be on disk.
                LogHelper.WriteLog("FileHelper.UnzipToFlies", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves entryName against baseDirectory and accepts it only if the full path stays
        /// under the base, comparing without regard to case. The separator appended to basePath
        /// keeps a sibling such as C:\out2 from matching C:\out. With base C:\out, entry a/b.txt
        /// gives C:\out\a\b.txt and true, and entry ../b.txt gives C:\b.txt and false.
        /// </summary>
        private static bool TryGetExtractPath(string baseDirectory, string entryName, out string fullPath)
        {
            string basePath = Path.GetFullPath(baseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            fullPath = Path.GetFullPath(Path.Combine(baseDirectory, entryName));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serializeData">需要序列的数据对象</param>
        /// <param name="serializedString">序列化后字符串</param>
        /// <returns>成功失败标志</returns>
        public static bool Serialize<T>(T serializeData, out string serializedString)
        {

            // The out string stays empty on failure. The serializer is built for the type argument
            // T, not for the runtime type of serializeData.
            serializedString = string.Empty;
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    //创建序列化的实例
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(memoryStream, serializeData); //序列化对象
                    // XmlSerializer writes UTF-8 to a stream by default, so decoding the bytes as
                    // UTF-8 gives back the document text.
                    serializedString = Encoding.UTF8.GetString(memoryStream.ToArray());
                }
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.Serialize", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serializedString">已序列化字符串</param>
        /// <param name="deserializedData">反序列化后对象</param>
        /// <returns>成功失败标志</returns>
        public static bool Deserialize<T>(string serializedString, out T deserializedData)
        {
            // The reverse of Serialize: the string is turned back into UTF-8 bytes and read as T.
            // On any failure the error is logged, false is returned, and the out value stays
            // default(T).
            deserializedData = default(T);
            try
            {
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedString)))
                {
                    //创建序列化的实例
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));
                    deserializedData = (T)deserializer.Deserialize(memoryStream);
                }
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.Deserialize", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
        }

        /// <summary>
        /// 以string方式写文件
        /// </summary>
        /// <param name="fileName">绝对路径+文件名</param>
        /// <param name="encoding">编码</param>
        /// <param name="writeContent">写入文件内容</param>
        public static bool WriteFile(string fileName, Encoding encoding, string writeContent)
        {
            // Nothing is written if the parent folder cannot be created.
            if (!CreateDirectory(Path.GetDirectoryName(fileName))) return false;


            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                // FileShare.None holds the file exclusively until the finally block closes it; if
                // another handle already has it open, the constructor throws and false is
                // returned.
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                writer = new StreamWriter(stream, encoding);
                writer.Write(writeContent);
                writer.Flush();
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.WriteFile", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
            finally
            {
                // The finally block runs after the return inside try, so both objects are closed
                // on every path. Closing the writer also closes the stream, and the second Close
                // does no harm.
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 以string方式读文件
        /// </summary>
        /// <param name="fileName">绝对路径+文件名</param>
        /// <param name="encoding">编码</param>
        /// <param name="readContent">读取文件内容</param>
        public static bool ReadFile(string fileName, Encoding encoding, out string readContent)
        {
            readContent = string.Empty;

            // A missing file returns false without logging and leaves readContent empty.
            if (!File.Exists(fileName)) return false;

            FileStream stream = null;
            StreamReader reader = null;
            try
            {
                // FileShare.Read lets other readers open the file too, but opening fails while
                // another handle is writing to it.
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // StreamReader still follows a byte-order mark found in the file over the encoding
                // passed in.
                reader = new StreamReader(stream, encoding);
                readContent = reader.ReadToEnd();
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.ReadFile", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }


        /// <summary>
        /// 以byte[]方式写文件
        /// </summary>
        /// <param name="fileName">绝对路径+文件名</param>
        /// <param name="writeContent">写入文件内容</param>
        public static bool WriteFile(string fileName, byte[] writeContent)
        {
            // Same contract as the text overload: false when the folder cannot be made or the
            // write fails. A null array throws inside try, is logged, and gives false.
            if (!CreateDirectory(Path.GetDirectoryName(fileName))) return false;

            FileStream stream = null;

            try
            {
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);

                stream.Write(writeContent, 0, writeContent.Length);
                stream.Flush();

                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.WriteFile", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 以byte[]方式读文件
        /// </summary>
        /// <param name="fileName">绝对路径+文件名</param>
        /// <param name="readContent">读取文件内容</param>
        public static bool ReadFile(string fileName, out byte[] readContent)
        {
            readContent = new byte[0];
            // A missing file returns false with an empty array, not null.
            if (!File.Exists(fileName)) return false;

            FileStream stream = null;

            List<byte[]> bytesList = new List<byte[]>();
            long fileLen = 0; //文件大小
            int readLen = 1024; //每次读的长度

            try
            {
                //读取文件
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

                int currReadLen = 0;
                // Reads 1024-byte blocks until a read returns fewer than 1024. Each block is kept
                // whole, and fileLen adds up the bytes actually read.
                do
                {
                    byte[] bytes = new byte[readLen];
                    currReadLen = stream.Read(bytes, 0, readLen);
                    fileLen += currReadLen;
                    bytesList.Add(bytes);
                }
                while (currReadLen >= readLen); //不足1024就读完了

                //合并读到的数据
                readContent = new byte[fileLen];
                for (int i = 0; i < bytesList.Count; i++)
                {
                    // Every block but the last is full, and the last holds fileLen % 1024 bytes. A
                    // 2500-byte file reads 1024, 1024 and 452, so the last copy moves 2500 % 1024
                    // = 452 bytes to offset 2048. A 2048-byte file needs a third read that returns
                    // 0, and its last copy moves 0 bytes.
                    if (i == bytesList.Count - 1)
                    {
                        Array.Copy(bytesList[i], 0,
                            readContent, (readLen) * i, fileLen % readLen);
                    }
                    else
                    {
                        Array.Copy(bytesList[i], 0,
                            readContent, (readLen) * i, readLen);
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.ReadFile", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="directory"></param>
        public static bool CreateDirectory(string directory)
        {
            //如果directory存在，返回
            if (Directory.Exists(directory)) return true;

            // Directory.CreateDirectory also builds any missing intermediate folders. An empty or
            // null path makes it throw, so the error is logged and false is returned.
            // Path.GetDirectoryName gives such a path for a bare file name or a root, and callers
            // that check the result then write nothing.
            try
            {
                Directory.CreateDirectory(directory);
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("FileHelper.CreateDirectory", exp, ErrLevel.Error, PathEnum.Patch);
                return false;
            }
        }
    }
}
