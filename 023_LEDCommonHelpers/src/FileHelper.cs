/*
 * Static helpers for the local file system and for GZip compression: disk free space, listing
 * files, reading and writing text files, reading binary float files, and turning bytes or strings
 * into compressed form and back. The members share no state, and every method is static. Some
 * build on others: the string Compress/Decompress wrap the byte versions with Base64, WriteFile,
 * AppendFileText and CopyToFile call CreateDirectory before writing, and GetFileNames checks
 * IsExistDirectory first. ReadFileTitle and WriteFileTitle work on a file's first line, while
 * ReadFile returns everything after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace LED.Common.Helpers
{
    public class FileHelper
    {
        /// <summary>
        /// 获取指定磁盘空间大小
        /// </summary>
        /// <returns></returns>
        public static long GetHardDiskFreeSpace(string str_HardDiskName)
        {
            // Free space is in whole megabytes, using integer division; 5,368,709,120 bytes free
            // gives 5120. The drive is found by appending ":\" to the argument, so "C" becomes
            // "C:\". The == comparison is exact and case-sensitive, and if no drive matches, 0 is
            // returned.
            long freeSpace = 0;
            str_HardDiskName += ":\\";
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    freeSpace = drive.TotalFreeSpace / (1024 * 1024);
                }
            }
            return freeSpace;
        }
        /// <summary>
        /// 获取所有的文件名(绝对路径)
        /// </summary>
        public static string[] GetFileNames(string directoryPath)
        {
            // A missing directory raises FileNotFoundException without a message. Only top-level
            // files are returned, as full paths.
            if (!IsExistDirectory(directoryPath))
            {
                throw new FileNotFoundException();
            }
            return Directory.GetFiles(directoryPath);
        }
        /// <summary>
        /// 读取文件的指定行
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="Line"></param>
        /// <returns></returns>
        public static string ReadFileToLine(string fileName, int Line = 1)
        {
            // Line is 1-based. The loop reads Line lines and keeps the last one, so Line = 3
            // returns the third line. If the file is shorter, ReadLine returns null and that is
            // what comes back. If Line is 0 or less, the loop never runs and an empty string is
            // returned. A missing file returns null.
            int num = 0;
            if (!File.Exists(fileName))
            {
                return null;
            }
            string s = string.Empty;
            StreamReader File_Reader = new StreamReader(fileName, Encoding.UTF8);
            while (Line > num)
            {
                num++;
                s = File_Reader.ReadLine();
            }
            File_Reader.Close();
            return s;
        }
        /// <summary>
        /// 递归获取指定目录中的文件（非文件夹）
        /// </summary>
        /// <param name="directoryPath">文件路径</param>
        /// <param name="searchPattern">模式字符串，“*”代表0或N个字符，“?”代表1个字符。 范例："Log*.xml",表示以Log开头的所有xml文件。</param>
        /// <param name="isSearchChild">是否递归搜索子文件夹</param>
        public static string[] GetFileNames(string directoryPath, string searchPattern, bool isSearchChild)
        {
            // isSearchChild chooses between the top folder only and all subfolders. The pattern is
            // applied by Directory.GetFiles. A missing directory raises FileNotFoundException.
            if (IsExistDirectory(directoryPath))
            {
                try
                {
                    if (!isSearchChild)
                    {
                        return Directory.GetFiles(directoryPath, searchPattern, SearchOption.TopDirectoryOnly);
                    }
                    return Directory.GetFiles(directoryPath, searchPattern, SearchOption.AllDirectories);
                }
                catch (IOException exp)
                {
                    throw exp;
                }
            }
            throw new FileNotFoundException();
        }
        #region 判断目标目录是否存在
        /// <summary>
        /// 判断目标目录是否存在
        /// </summary>
        /// <param name="directoryPath">바라건대 확인하다 목표 카타로그의 길</param>
        /// <returns>이 존재하 있다면 즉시 true 반환하 또한 false 반환하다</returns>
        public static bool IsExistDirectory(string directoryPath)
        {
            return Directory.Exists(directoryPath);
        }
        #endregion

        /// <summary>
        /// 压缩byte[]
        /// </summary>
        /// <param name="inputBytes">原始数据</param>
        /// <returns></returns>
        public static Byte[] Compress(Byte[] inputBytes)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                // leaveOpen is true, so closing zipStream writes the GZip trailer but leaves
                // outStream usable. ToArray has to come after Close, because before that the
                // compressed data is incomplete.
                using (GZipStream zipStream = new GZipStream(outStream, CompressionMode.Compress, true))
                {
                    zipStream.Write(inputBytes, 0, inputBytes.Length);
                    zipStream.Close();
                    return outStream.ToArray();
                }
            }
        }


        /// <summary>
        /// 获取制定路径下面的所有文件(包括子目录下面文件)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        //{0}\WT_Stack\2013\9\7\2013090700041210
        public static List<string> GetAllFilePath(string path)
        {
            // Collects files from at most three levels: the path itself, its direct subfolders,
            // and their subfolders. Files deeper down and folder paths are not added. Any
            // exception, such as a missing path or denied access, is swallowed, and the list
            // gathered so far is returned, which may be partial or empty.
            List<string> list = new List<string>();
            try
            {
                DirectoryInfo theFolder = new DirectoryInfo(path);
                //遍历文件
                FileInfo[] fileInfo = theFolder.GetFiles();
                foreach (FileInfo NextFile in fileInfo)  //遍历文件{0}\WT_Stack\2013
                    list.Add(NextFile.FullName);
                DirectoryInfo[] dirInfo = theFolder.GetDirectories();
                foreach (DirectoryInfo NextFolder in dirInfo)
                {
                    FileInfo[] fileInfo1 = NextFolder.GetFiles();
                    foreach (FileInfo NextFile in fileInfo1) //遍历文件{0}\WT_Stack\2013\02
                        list.Add(NextFile.FullName);
                    DirectoryInfo[] dirInfo1 = NextFolder.GetDirectories();
                    foreach (DirectoryInfo NextFolder1 in dirInfo1)
                    {
                        FileInfo[] fileInfo2 = NextFolder1.GetFiles();
                        foreach (FileInfo NextFile in fileInfo2)  //遍历文件{0}\WT_Stack\2013\02\02
                            list.Add(NextFile.FullName);
                    }
                }

                return list;
            }
            catch { return list; }
        }

        /// <summary>
        /// 路径下的数据文件读取
        /// </summary>
        /// <param name="path"></param>
        public static IEnumerable<double> ReadDataFile(string path)
        {
            // Reads the file as consecutive 4-byte floats (ReadSingle), widened to double. A
            // 12-byte file yields three values. A missing file gives an empty list. The list is
            // filled completely before it is returned.
            List<double> list = new List<double>();
            if (File.Exists(path))
            {
                FileStream read_file = null;
                BinaryReader binary_reader = null;
                try
                {
                    read_file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read);
                    binary_reader = new BinaryReader(read_file);
                    binary_reader.BaseStream.Seek(0, SeekOrigin.Begin);
                    // Reads until the position reaches the stream length. If the length is not a
                    // multiple of 4, the final ReadSingle throws EndOfStreamException.
                    while (binary_reader.BaseStream.Position < binary_reader.BaseStream.Length)
                    {
                        list.Add(binary_reader.ReadSingle());
                    }
                }
                finally
                {
                    // Runs even when reading throws, closing the reader before the underlying
                    // stream.
                    binary_reader?.Close();
                    read_file?.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// 解压缩byte[]
        /// </summary>
        /// <param name="inputBytes">压缩数据</param>
        /// <returns></returns>
        public static Byte[] Decompress(Byte[] inputBytes)
        {
            // Reverses Compress(byte[]). Input that is not GZip data makes GZipStream throw
            // InvalidDataException. The whole decompressed output is built in memory before
            // ToArray copies it out.
            using (MemoryStream inStream = new MemoryStream(inputBytes))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream zipStream = new GZipStream(inStream, CompressionMode.Decompress))
                    {
                        zipStream.CopyTo(outStream);
                        zipStream.Close();
                        return outStream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// 压缩字符串
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Compress(string input)
        {
            // Null throws a generic Exception. An empty string still gives a non-empty result,
            // holding just the GZip header and trailer. Decompress(string) uses the same
            // Encoding.Default, so a round trip only reproduces the text where both sides have the
            // same default encoding.
            if (input == null)
            {
                throw new Exception("转换失败！");
            }
            Byte[] inputBytes = Encoding.Default.GetBytes(input);
            Byte[] outputBytes = Compress(inputBytes);
            return Convert.ToBase64String(outputBytes);
        }

        /// <summary>
        ///  解压字符串
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Decompress(string input)
        {
            // Input that is not Base64 makes Convert.FromBase64String throw FormatException before
            // any decompression happens.
            Byte[] inputBytes = Convert.FromBase64String(input);
            Byte[] outputBytes = Decompress(inputBytes);
            return Encoding.Default.GetString(outputBytes);
        }

        /// <summary>
        /// 没有的话创建文件夹
        /// </summary>
        /// <param name="dirName"></param>
        public static void CreateDirectory(string dirName)
        {
            // A null or empty name is ignored, which also covers Path.GetDirectoryName giving
            // nothing for a bare file name. Directory.CreateDirectory creates every missing parent
            // level.
            if (string.IsNullOrEmpty(dirName))
            {
                return;
            }
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="oldPath"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool CopyToFile(string oldPath, string path)
        {
            // path is used as a folder prefix, and the source file name is appended directly to
            // it. With oldPath "C:\a\x.txt" and path "D:\b\", the copy goes to "D:\b\x.txt", so
            // path needs a trailing separator. An existing target is overwritten. False is
            // returned only when the source is missing.
            if (File.Exists(oldPath))
            {
                CreateDirectory(path);
                FileInfo fi = new FileInfo(oldPath);
                fi.CopyTo(path + fi.Name, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 移动文件夹，即把文件夹下的所有文件移动道指定文件夹
        /// </summary>
        /// <param name="oldDir">文件夹</param>
        /// <param name="newDir"></param>
        //移动目录
        public static void MoveDirectory(string oldDir, string newDir)
        {
            // Moves or renames the whole folder with its contents. DirectoryInfo.MoveTo throws
            // IOException if newDir already exists. A missing oldDir does nothing.
            if (Directory.Exists(oldDir))
            {
                DirectoryInfo info = new DirectoryInfo(oldDir);
                info.MoveTo(newDir);
            }
        }

        /// <summary>
        /// 写文本到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="str"></param>
        //写入文本类文件
        public static void WriteFile(string fileName, string str)
        {
            // The parent folder is created first. FileMode.Create truncates an existing file, and
            // FileShare.ReadWrite lets other handles read and write while it is open. The
            // Encoding.UTF8 writer puts a byte-order mark at the start.
            CreateDirectory(Path.GetDirectoryName(fileName));
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                using (StreamWriter w = new StreamWriter(fs, Encoding.UTF8))
                {
                    w.Write(str);
                    w.Close();
                }
                str = "";
                fs.Close();
            }
        }

        /// <summary>
        /// 追加文本到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="str"></param>
        //追加文本类文件
        public static void AppendFileText(string fileName, string str)
        {
            CreateDirectory(Path.GetDirectoryName(fileName));
            // Makes every append end its line, so "abc" is written as "abc\r\n". The check uses
            // Environment.NewLine, but the text appended is always "\r\n". A null str throws here.
            if (!str.EndsWith(Environment.NewLine))
            {
                str += "\r\n";
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                using (StreamWriter w = new StreamWriter(fs, Encoding.UTF8))
                {
                    w.Write(str);
                    w.Close();
                }
                str = "";
                fs.Close();
            }
        }

        /// <summary>
        /// 读取文本到文件
        /// </summary>
        /// <param name="fileName"></param>
        //读取文本类文件
        public static string ReadFileN(string fileName)
        {
            // Returns the whole file as UTF-8 text, or null if the file does not exist.
            if (!File.Exists(fileName))
            {
                return null;
            }
            string str;

            StreamReader File_Reader = new StreamReader(fileName, Encoding.UTF8);
            str = File_Reader.ReadToEnd();
            File_Reader.Close();

            return str;
        }

        /// <summary>
        /// 读取文本到文件
        /// </summary>
        /// <param name="fileName"></param>
        //读取文本类文件
        public static string ReadFile(string fileName)
        {
            // Returns everything after the first line, dropping the header that ReadFileTitle
            // reads.
            if (!File.Exists(fileName))
            {
                return null;
            }
            string str;

            StreamReader File_Reader = new StreamReader(fileName, Encoding.UTF8);
            str = File_Reader.ReadToEnd();
            File_Reader.Close();
            string spril = Environment.NewLine;
            // It first looks for Environment.NewLine and then falls back to "\n", so files with
            // either ending work. "title\r\nrow1\r\nrow2" gives "row1\r\nrow2". A file with no
            // line break gives an empty string.
            int index = str.IndexOf(spril, StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
            {
                spril = "\n";
                index = str.IndexOf(spril, StringComparison.Ordinal);
            }
            if (index < 0)
            {
                return string.Empty;
            }
            string newstr = str.Substring(index + spril.Length);
            return newstr;
        }

        /// <summary>
        /// Returns the first line without its terminator. It returns null for a missing file and
        /// also for an empty one, because ReadLine gives null at end of stream.
        /// </summary>
        public static string ReadFileTitle(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            string str;
            StreamReader File_Reader = new StreamReader(fileName, Encoding.UTF8);
            str = File_Reader.ReadLine();
            File_Reader.Close();
            return str;
        }

        /// <summary>
        /// Appends json plus a line terminator, creating the file if needed. It only becomes the
        /// first line when the file was new or empty. Exceptions are rethrown after finally has
        /// closed the writer and the stream.
        /// </summary>
        public static void WriteFileTitle(string path, string json)
        {
            StreamWriter writer = null;
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Append);
                writer = new StreamWriter(stream);
                writer.WriteLine(json);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                writer?.Close();
                stream?.Close();
            }
        }

        /// <summary>
        /// Walks the tree depth-first. For each folder it adds the files first, then recurses into
        /// each subfolder and adds that subfolder's path after its contents. A folder holding a.txt
        /// and sub\b.txt yields a.txt, sub\b.txt, then sub. A missing path throws
        /// DirectoryNotFoundException, and fileList must not be null.
        /// </summary>
        public static void GetPathFiles(string path, ref List<string> fileList)
        {
            DirectoryInfo folder = new DirectoryInfo(path);
            FileInfo[] fileInfo = folder.GetFiles();
            DirectoryInfo[] folderInfo=folder.GetDirectories();

            foreach (FileInfo fi in fileInfo)
            {
                fileList.Add((fi.FullName).ToString());
            }

            foreach (var f in folderInfo)
            {
                GetPathFiles(f.FullName, ref fileList);
                fileList.Add((f.FullName).ToString());
            }
        }
    }
}
