/*
 * Packs and unpacks zip archives with SharpZipLib. Data is handled in memory, as named byte arrays
 * in a dictionary or a list of ScreenFileInfo, or on disk, by extracting an archive file to a
 * folder or zipping files or a folder. In-memory compression writes through overloads that take a
 * ZipOutputStream. Decompression reads sequentially with ZipInputStream first and, if that throws,
 * tries again with the ZipFile reader. Entry-name encoding comes from the static
 * ZipConstants.DefaultCodePage, which the constructor and several methods overwrite, so it is
 * process-wide state that the last writer decides. The byte-array methods and UnZip log failures
 * and return an empty, null or false result, while ZipFiles and ZipFromDir let exceptions
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using Common.Log;

namespace Nova.SampleFrameWork.Utilities
{

    public class ZipUtils
    {
        /// <summary>
        /// One archive entry: its name and its content. A list of these keeps entry order and
        /// allows repeated names, which the dictionary-based methods cannot.
        /// </summary>
        public class ScreenFileInfo
        {
            public ScreenFileInfo()
            {

            }
            public string FileName { get; set; }
            public byte[] Data { get; set; }
        }

        public ZipUtils()
        {
            // This sets the static code page, so it affects every later static call too, not just
            // this instance. ZipFiles is the only instance method, so creating an instance to call
            // it also switches name encoding to UTF-8.
            ICSharpCode.SharpZipLib.Zip.ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;
        }
        /// <summary>
        /// Round-trips three short strings: UTF-8 bytes are compressed with CompressionData, then
        /// decompressed with DecompressionData, then decoded back to strings. The results stay in
        /// local variables.
        /// </summary>
        public static void Test()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("1", "111111111111111111111111111111111111111111111111111111111111");
            d.Add("2", "222222222222222222222222222222222222222222222222222222222222");
            d.Add("3", "333333333333333333333333333333333333333333333333333333333333");
            Dictionary<string, byte[]> d1 = new Dictionary<string, byte[]>();
            foreach (var item in d)
            {
                d1.Add(item.Key, Encoding.UTF8.GetBytes(item.Value));
            }
            byte[] bytes = CompressionData(d1);
            Dictionary<string, byte[]> d2 = DecompressionData(bytes);
            Dictionary<string, string> d4 = new Dictionary<string, string>();
            foreach (var item in d2)
            {
                d4.Add(item.Key, Encoding.UTF8.GetString(item.Value));
            }
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <returns>压缩的数据</returns>
        public static byte[] CompressionData(Dictionary<string, byte[]> data, string pwd = null, int level = 0, Encoding encoding = null)
        {
            try
            {
                // The global code page changes only when an encoding is passed. Otherwise whatever
                // value was set last is used.
                if (encoding != null)
                    ZipConstants.DefaultCodePage = encoding.CodePage;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipOutputStream Zipstream = new ZipOutputStream(ms))
                    {
                        CompressionData(Zipstream, data, pwd, level, encoding);
                        // Finish writes the archive's central directory. Without it the bytes
                        // would not form a complete zip.
                        Zipstream.Finish();
                    }
                    // ToArray is taken after the zip stream is disposed. MemoryStream.ToArray
                    // still returns the data after the stream is closed.
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ZipUtils.CompressionData", ex);
                // Failure returns an empty array, not null. Even an empty dictionary yields a
                // nonzero-length archive, so a zero-length result means the compression failed.
                return new byte[] { };
            }
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <returns>压缩的数据</returns>
        public static void CompressionData(ZipOutputStream outputStream, Dictionary<string, byte[]> data, string pwd = null, int level = 0, Encoding encoding = null)
        {
            // The password is set only when non-empty. A level of 0 or less leaves the stream's
            // default level, so 0 does not mean store without compression.
            if (!string.IsNullOrEmpty(pwd))
                outputStream.Password = pwd;
            if (level > 0)
                outputStream.SetLevel(level);

            foreach (var item in data)
            {
                // Entries are written in the dictionary's enumeration order. IsUnicodeText marks
                // each entry name as Unicode in the header.
                ZipEntry entry = new ZipEntry(item.Key);
                entry.IsUnicodeText = true;
                outputStream.PutNextEntry(entry);

                // A null or empty value still creates an entry, just with zero length.
                // DecompressionData later leaves such entries out of its result.
                if (item.Value != null && item.Value.Length > 0)
                {
                    outputStream.Write(item.Value, 0, item.Value.Length);
                }
            }
        }

        /// <summary>
        /// 解压数据
        /// </summary>
        /// <returns>解压的数据</returns>
        private static Dictionary<string, byte[]> DecompressionDataByZipFile(byte[] data, string pwd = null, Encoding encoding = null)
        {
            // Fallback reader used when sequential reading fails. ZipFile reads the archive's
            // central directory from the seekable MemoryStream, skips directory entries, and
            // copies each file entry in blocks of up to 1024 bytes.
            try
            {
                if (encoding != null)
                    ZipConstants.DefaultCodePage = encoding.CodePage;
                Dictionary<string, byte[]> result = new Dictionary<string, byte[]>();
                using (MemoryStream ms = new MemoryStream(data))
                {
                    ICSharpCode.SharpZipLib.Zip.ZipFile stream = new ICSharpCode.SharpZipLib.Zip.ZipFile(ms);
                    if (!string.IsNullOrEmpty(pwd))
                        stream.Password = pwd;
                    foreach (ZipEntry itemTemp in stream)
                    {
                        if (itemTemp.IsDirectory)
                            continue;
                        Stream sstream = stream.GetInputStream(itemTemp);
                        MemoryStream msData = new MemoryStream();
                        byte[] buffer = new byte[1024];
                        int blockSize = 1024;
                        long totalLength = 0;
                        while (true)
                        {
                            // blockSize is both the request size and the count read. After a short
                            // read of 300 bytes, every later read of that entry asks for at most
                            // 300 bytes. The loop ends when Read returns 0.
                            blockSize = sstream.Read(buffer, 0, blockSize);
                            if (blockSize <= 0 || (totalLength += blockSize) >= long.MaxValue)
                                break;
                            msData.Write(buffer, 0, blockSize);
                        }
                        // A repeated entry name makes Add throw. The catch then discards
                        // everything already read and returns an empty dictionary.
                        result.Add(itemTemp.Name, msData.ToArray());
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ZipUtils.DecompressionData", ex);
                // An empty dictionary on failure looks the same as an archive with no file
                // entries.
                return new Dictionary<string, byte[]>();
            }
        }
        /// <summary>
        /// 解压数据
        /// </summary>
        /// <returns>解压的数据</returns>
        public static Dictionary<string, byte[]> DecompressionData(byte[] data, string pwd = null, Encoding encoding = null)
        {
            Dictionary<string, byte[]> datas = new Dictionary<string, byte[]>();
            bool flag = true;
            try
            {
                // Unlike the other methods, this always sets the global code page. With no
                // encoding it uses the OEM code page of the current thread's culture, which then
                // also applies to later calls that do not pass an encoding.
                ZipConstants.DefaultCodePage = encoding == null ? System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.OEMCodePage : encoding.CodePage;
                Dictionary<string, byte[]> result = new Dictionary<string, byte[]>();
                using (MemoryStream ms = new MemoryStream(data))
                {
                    using (ZipInputStream stream = new ZipInputStream(ms))
                    {
                        if (!string.IsNullOrEmpty(pwd))
                            stream.Password = pwd;
                        ZipEntry itemTemp = null;
                        // Entries are read in stream order from their local headers. GetNextEntry
                        // returns null after the last one.
                        while ((itemTemp = stream.GetNextEntry()) != null)
                        {
                            using (MemoryStream msData = new MemoryStream())
                            {
                                int count = 2048;
                                byte[] btData = new byte[2048];
                                while (true)
                                {
                                    try
                                    {
                                        // Data is copied in 2048-byte reads until Read returns 0,
                                        // meaning the entry has ended.
                                        count = stream.Read(btData, 0, btData.Length);
                                        if (count > 0)
                                        {
                                            msData.Write(btData, 0, count);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        LogHelper.WriteLog(new MsgInfo() { Caption = "NCP解压错误：", Content = exp.ToString() });
                                        // A failure while reading entry data returns null at once,
                                        // with no ZipFile fallback. Callers can therefore get
                                        // null, an empty dictionary, or data.
                                        return null;
                                    }
                                }
                                // Zero-length entries, including directory entries, are left out
                                // of the result.
                                if (msData.ToArray().Length > 0)
                                {
                                    // A repeated entry name throws here. That exception is caught
                                    // by the outer handler, which triggers the fallback.
                                    result.Add(itemTemp.Name, msData.ToArray());
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception outside the inner read loop, such as unreadable headers or a
                // duplicate name, marks the sequential attempt as failed.
                flag = false;
                LogHelper.WriteLog("ZipUtils.DecompressionData", ex);
            }
            if (!flag)
            {
                // The fallback gets the same data, password and encoding, and its result, possibly
                // an empty dictionary, is returned unchanged.
                datas = DecompressionDataByZipFile(data, pwd, encoding);
            }
            return datas;
        }

        /// <summary>
        /// 压缩截屏
        /// </summary>
        /// <returns>压缩的数据</returns>
        public static byte[] CompressionScreenData(List<ScreenFileInfo> data, string pwd = null, int level = 0, Encoding encoding = null)
        {
            try
            {
                if (encoding != null)
                    ZipConstants.DefaultCodePage = encoding.CodePage;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipOutputStream Zipstream = new ZipOutputStream(ms))
                    {
                        // Works like the dictionary version, but entries keep the list's order and
                        // repeated file names are written as separate entries.
                        CompressionScreenData(Zipstream, data, pwd, level, encoding);
                        Zipstream.Finish();
                    }
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ZipUtils.CompressionData", ex);
                return new byte[] { };
            }
        }

        /// <summary>
        /// 压缩截屏
        /// </summary>
        /// <returns>压缩的数据</returns>
        public static void CompressionScreenData(ZipOutputStream outputStream, List<ScreenFileInfo> data, string pwd = null, int level = 0, Encoding encoding = null)
        {
            if (!string.IsNullOrEmpty(pwd))
                outputStream.Password = pwd;
            if (level > 0)
                outputStream.SetLevel(level);
            // The list is written in index order. Each item becomes one entry named by FileName.
            for (int i = 0; i < data.Count; i++)
            {
                ZipEntry entry = new ZipEntry(data[i].FileName);
                entry.IsUnicodeText = true;
                outputStream.PutNextEntry(entry);

                // An item with null or empty Data still gets an entry, with zero length.
                if (data[i].Data != null && data[i].Data.Length > 0)
                {
                    outputStream.Write(data[i].Data, 0, data[i].Data.Length);
                }
            }
        }
        /// <summary>
        /// 解压数据
        /// </summary>
        /// <returns>解压的数据</returns>
        private static List<ScreenFileInfo> DecompressionScreenDataByZipFile(byte[] data, string pwd = null, Encoding encoding = null)
        {
            try
            {
                if (encoding != null)
                    ZipConstants.DefaultCodePage = encoding.CodePage;
                List<ScreenFileInfo> result = new List<ScreenFileInfo>();
                using (MemoryStream ms = new MemoryStream(data))
                {
                    ICSharpCode.SharpZipLib.Zip.ZipFile stream = new ICSharpCode.SharpZipLib.Zip.ZipFile(ms);
                    if (!string.IsNullOrEmpty(pwd))
                        stream.Password = pwd;
                    foreach (ZipEntry itemTemp in stream)
                    {
                        if (itemTemp.IsDirectory)
                            continue;
                        Stream sstream = stream.GetInputStream(itemTemp);
                        MemoryStream msData = new MemoryStream();
                        byte[] buffer = new byte[1024];
                        int blockSize = 1024;
                        long totalLength = 0;
                        while (true)
                        {
                            blockSize = sstream.Read(buffer, 0, blockSize);
                            if (blockSize <= 0 || (totalLength += blockSize) >= long.MaxValue)
                                break;
                            msData.Write(buffer, 0, blockSize);
                        }

                        ScreenFileInfo sfit = new ScreenFileInfo();
                        sfit.FileName = itemTemp.Name;
                        sfit.Data = msData.ToArray();
                        result.Add(sfit);
                    }

                }

                // Returns an empty list when the catch runs, so a failed fallback looks like an
                // archive with no files.
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ZipUtils.DecompressionData", ex);
                return new List<ScreenFileInfo>();
            }
        }


        /// <summary>
        /// 解压数据
        /// </summary>
        /// <returns>解压的数据</returns>
        public static List<ScreenFileInfo> DecompressionScreenData(byte[] data, string pwd = null, Encoding encoding = null)
        {
            List<ScreenFileInfo> datas = new List<ScreenFileInfo>();
            bool flag = true;

            try
            {
                // Unlike DecompressionData, the global code page changes here only when an
                // encoding is passed.
                if (encoding != null)
                    ZipConstants.DefaultCodePage = encoding.CodePage;
                List<ScreenFileInfo> result = new List<ScreenFileInfo>();
                using (MemoryStream ms = new MemoryStream(data))
                {
                    using (ZipInputStream stream = new ZipInputStream(ms))
                    {
                        if (!string.IsNullOrEmpty(pwd))
                            stream.Password = pwd;
                        ZipEntry itemTemp = null;
                        while ((itemTemp = stream.GetNextEntry()) != null)
                        {
                            using (MemoryStream msData = new MemoryStream())
                            {

                                byte[] btData = new byte[2048];
                                while (true)
                                {
                                    try
                                    {
                                        int count = stream.Read(btData, 0, btData.Length);
                                        if (count > 0)
                                        {
                                            msData.Write(btData, 0, count);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        LogHelper.WriteLog(new MsgInfo() { Caption = "NCP解压错误：", Content = exp.ToString() });
                                        // A read failure inside an entry returns null directly,
                                        // with no fallback.
                                        return null;
                                    }
                                }
                                {

                                    // Every entry is added, including zero-length and directory
                                    // entries, unlike DecompressionData, which drops them.
                                    ScreenFileInfo sfit = new ScreenFileInfo();
                                    sfit.FileName = itemTemp.Name;
                                    sfit.Data = msData.ToArray();
                                    result.Add(sfit);

                                }
                            }
                        }
                    }

                }

                return result;
            }
            catch (Exception ex)
            {
                // Other failures switch to the ZipFile-based reader with the same arguments.
                flag = false;
                LogHelper.WriteLog("ZipUtils.DecompressionData", ex);
            }
            if (!flag)
            {
                datas = DecompressionScreenDataByZipFile(data, pwd, encoding);
            }
            return datas;
        }

        /// <summary>
        /// 解压数据--只获取文件列表
        /// </summary>
        /// <returns>获得的文件名列表</returns>
        public static List<String> DecompressionName(byte[] data, string pwd = null)
        {
            List<string> result = new List<string>();
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                {
                    using (ZipInputStream stream = new ZipInputStream(ms))
                    {
                        if (!string.IsNullOrEmpty(pwd))
                            stream.Password = pwd;
                        ZipEntry itemTemp;
                        // Only headers are read. Every entry name is listed in stream order,
                        // directories included, and entry content is not copied.
                        while ((itemTemp = stream.GetNextEntry()) != null)
                        {
                            result.Add(itemTemp.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the names gathered so far are still returned. The list may be
                // partial, and empty means either no entries or an early failure.
                LogHelper.WriteLog("ZipUtils.DecompressionName", ex);
            }
            return result;
        }

        public static bool UnZip(string fileToUnZip, string unZipDestination)
        {
            ZipInputStream zipInputStream = null;
            try
            {
                zipInputStream = new ZipInputStream(File.OpenRead(fileToUnZip));
                ZipEntry zipEntry;
                // basePath is the full destination path ending in a separator. For destination
                // C:\out this gives C:\out\, so a sibling folder such as C:\out2 does not pass the
                // prefix check.
                string basePath = System.IO.Path.GetFullPath(unZipDestination + "/");
                if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())
                    && !basePath.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
                {
                    basePath += System.IO.Path.DirectorySeparatorChar;
                }
                unZipDestination += "/";
                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    string entryFullPath = System.IO.Path.GetFullPath(unZipDestination + zipEntry.Name);
                    // An entry whose resolved path lies outside the destination is skipped. With
                    // destination C:\out, the entry ..\x.txt resolves to C:\x.txt and is not
                    // written, while sub/a.txt resolves to C:\out\sub\a.txt and is extracted.
                    if (!entryFullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // A directory entry, whose name ends in a slash, has an empty file name. Only
                    // its folder is created.
                    string fileName = System.IO.Path.GetFileName(zipEntry.Name);
                    string filePath = System.IO.Path.GetDirectoryName(unZipDestination + zipEntry.Name) + "/";
                    // CreateDirectory creates any missing parent folders and does nothing if the
                    // folder already exists.
                    Directory.CreateDirectory(filePath);
                    if (fileName != String.Empty)
                    {
                        // File.Create overwrites an existing file of the same name.
                        using (FileStream fileWriter = File.Create(filePath + fileName))
                        {
                            int readSize = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                readSize = zipInputStream.Read(data, 0, data.Length);
                                if (readSize > 0)
                                    fileWriter.Write(data, 0, readSize);
                                else
                                    break;
                            }
                            fileWriter.Close();
                        }
                    }
                }
                zipInputStream.Dispose();
                zipInputStream.Close();
                // The stream is set to null after disposal, so the finally block does not dispose
                // it again.
                zipInputStream = null;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ZipUtils.UnZip", ex);
            }
            finally
            {
                if (zipInputStream != null)
                    zipInputStream.Dispose();
            }
            // Any failure returns false. Files already extracted before the failure stay on disk.
            return false;
        }

        public static bool GetZipFileNames(string filePath, out List<string> fileNames)
        {
            fileNames = new List<string>();
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ZipUtils.IsExsitProgramFile", ex);
                return false;
            }
            
        }


        public void ZipFiles(String zipfile, string[] filenames, string password = "")
        {
            // File.Create overwrites an existing archive. Exceptions from reading or writing are
            // not caught here.
            using (ZipOutputStream ZipStream = new ZipOutputStream(File.Create(zipfile))) //创建zip文件,参数指明目标zip文件路径
            {
                ZipStream.SetLevel(6); //压缩程度,具体数值可有SetLevel方法指定
                if (password != "")
                    ZipStream.Password = MD5Encrypt(password);

                foreach (String file in filenames)
                {
                    byte[] data;
                    ZipEntry entry;
                    using (FileStream fs = File.OpenRead(file))       //读取源文件
                    {
                        data = new byte[fs.Length];
                        fs.Read(data, 0, data.Length);

                        // Only the file name is kept, so source files with the same name in
                        // different folders become entries with the same name.
                        String fileName = Path.GetFileName(file);
                        entry = new ZipEntry(fileName);  //fileName为压缩包中需要建立的文件的名称
                        // The entry timestamp is the time of zipping, not the source file's
                        // modification time.
                        entry.DateTime = DateTime.Now;
                        entry.Size = fs.Length;                   //文件大小,为之分配空间
                        fs.Close();
                    }

                    ZipStream.PutNextEntry(entry);
                    ZipStream.Write(data, 0, data.Length);        //往压缩文件中写数据
                }
                ZipStream.Finish();
                ZipStream.Close();
            }
        }

        public static void ZipFromDir(String destinationZipFile, string sourceDirectory)
        {
            if (!Directory.Exists(sourceDirectory))
            {
                // A missing source folder returns without creating an archive and without
                // reporting anything.
                return;

            }
            if (File.Exists(destinationZipFile))
            {
                // An existing archive at the destination is deleted before a new one is created.
                File.Delete(destinationZipFile); //这里只支持．zip压缩
            }
            FastZip zfile = new FastZip();

            //压缩的时候就会有异常提示了
            zfile.CreateZip(destinationZipFile, sourceDirectory, false, null);


        }

        /// <summary>
        /// MD5加密算法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {

            var _md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // The UTF-8 bytes of the text are hashed to a 16-byte MD5 digest. Its Base64 form is
            // always 24 characters ending in two = signs.
            var _byte = _md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            return System.Convert.ToBase64String(_byte);
        }
    }
}
