/*
 * Packs byte arrays or files into zip data with SharpZipLib and unpacks them, either in memory
 * keyed by entry name or onto disk. The in-memory methods log failures and return empty results
 * instead of throwing, while ZipFiles lets exceptions through. ZipConstants.DefaultCodePage is
 * process-wide state: the constructor and any call given an encoding change it for every later zip
 * operation. Archives written by ZipFiles with a password must be opened with MD5Encrypt of that
 * password, not the password itself.
 */
using System;
using Common.Log;
using ICSharpCode.SharpZipLib.Zip;
using Nova.SampleFrameWork.Log;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.IO.Compression;

namespace Nova.SampleFrameWork.Utilities
{
    public class ZipUtils
    {
        /// <summary>
        /// Log tag used by the DefaultLogger calls in this class.
        /// </summary>
        private static string Tag = "ZipUtils";

        public ZipUtils()
        {
            // This sets a static value, so it affects every later zip call, not only this
            // instance.
            ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;
        }

        /// <summary>
        /// Round-trips three entries through CompressionData and DecompressionData, then decodes
        /// them back to strings. Nothing is returned or compared.
        /// </summary>
        public static void Test()
        {
            Dictionary<string, string> initData = new Dictionary<string, string>();
            initData.Add("1", "111111111111111111111111111111111111111111111111111111111111");
            initData.Add("2", "222222222222222222222222222222222222222222222222222222222222");
            initData.Add("3", "333333333333333333333333333333333333333333333333333333333333");

            var data = new Dictionary<string, byte[]>();
            foreach (var item in initData)
            {
                data.Add(item.Key, Encoding.UTF8.GetBytes(item.Value));
            }
            var cdata = CompressionData(data);
            var retData = DecompressionData(cdata);
            var retDatastr = new Dictionary<string, string>();
            foreach (var item in retData)
            {
                retDatastr.Add(item.Key, Encoding.UTF8.GetString(item.Value));
            }
        }

        /// <summary>
        /// A null or empty pwd writes unencrypted entries, and a null encoding keeps the current
        /// code page.
        /// </summary>
        public static byte[] CompressionData(Dictionary<string, byte[]> data, string pwd = null, int level = 0, Encoding encoding = null)
        {
            try
            {
                // The code page change persists after this call returns.
                if (encoding != null) ZipConstants.DefaultCodePage = encoding.CodePage;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (var outputStream = new ZipOutputStream(ms))
                    {
                        CompressionData(outputStream, data, pwd, level, encoding);
                        // Finish writes the archive's central directory before the bytes are
                        // copied out. Any failure returns an empty array.
                        outputStream.Finish();
                    }
                    var arrData = ms.ToArray();
                    return arrData;
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "CompressionData Exception=" + ex.ToString());
                return new byte[0];
            }
        }
        public static void CompressionData(ZipOutputStream outputStream, Dictionary<string, byte[]> data, string pwd = null, int level = 0, Encoding encoding = null)
        {
            if (!string.IsNullOrEmpty(pwd)) outputStream.Password = pwd;
            // A level of 0 or less leaves the stream's default compression level.
            if (level > 0) outputStream.SetLevel(level);
            foreach (var keyValue in data)
            {
                ZipEntry entry = new ZipEntry(keyValue.Key);
                entry.IsUnicodeText = true;
                outputStream.PutNextEntry(entry);
                
                // Null or empty values still get an entry, with no data.
                if (keyValue.Value != null && keyValue.Value.Length > 0)
                {
                    outputStream.Write(keyValue.Value, 0, keyValue.Value.Length);
                }
            }
        }

        public static Dictionary<string, byte[]> DecompressionData(byte[] data, string pwd = null, Encoding encoding = null)
        {
            try
            {

                if (encoding != null) ZipConstants.DefaultCodePage = encoding.CodePage;
                var retVal_data = new Dictionary<string, byte[]>();
                using (MemoryStream ms = new MemoryStream(data))
                {
                    using (var inputStream = new ZipInputStream(ms))
                    {
                        // The one password is used for every entry read from this stream.
                        if (!string.IsNullOrEmpty(pwd)) inputStream.Password = pwd;
                        ZipEntry entry;
                        // Entries are read in archive order. Each one is drained through a
                        // 2048-byte buffer until Read returns 0.
                        while ((entry = inputStream.GetNextEntry()) != null)
                        {
                            using (MemoryStream outputMemStream = new MemoryStream())
                            {
                                int size = 2048;
                                byte[] bytes = new byte[2048];

                                while (true)
                                {
                                    try
                                    {
                                        size = inputStream.Read(bytes, 0, bytes.Length);
                                        if (size > 0)
                                        {
                                            outputMemStream.Write(bytes, 0, size);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch(Exception ex)
                                    {
                                        // A read error inside an entry returns null, while
                                        // failures elsewhere return an empty dictionary.
                                        LogHelper.WriteLog(new MsgInfo() { Caption = "NCP解压错误：", Content = ex.ToString() });
                                        return null;
                                    }

                                }
                                // A repeated entry name makes Add throw. That lands in the outer
                                // catch and yields an empty dictionary.
                                retVal_data.Add(entry.Name, outputMemStream.ToArray());
                            }
                        }
                    }
                }
                return retVal_data;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "DecompressionData Exception=" + ex.ToString());
                return new Dictionary<string, byte[]>();
            }
        }

        public static List<string> DecompressionName(byte[] data, string pwd = null)
        {
            List<string> retVal_list = new List<string>();
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                {
                    using (var inputStream = new ZipInputStream(ms))
                    {
                        if (!string.IsNullOrEmpty(pwd)) inputStream.Password = pwd;
                        ZipEntry entry;
                        while ((entry = inputStream.GetNextEntry()) != null)
                        {
                            // If reading fails partway, the names gathered so far are still
                            // returned.
                            retVal_list.Add(entry.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "DecompressionName Exception=" + ex.ToString());
            }
            return retVal_list;

        }

        /// <summary>
        /// 将fileToZip文件解压缩到unZipDestination位置
        /// fileToZip解压缩完成后不会被删除
        /// </summary>
        /// <param name="fileToUnZip">要解压缩文件路径名称</param>
        /// <param name="unZipDestination">UnZip目标路径，比如D:/Test/</param>
        public static bool UnZip(string fileToUnZip, string unZipDestination)
        {
            // inputStream is declared outside the try so the catch can close it.
            ZipInputStream inputStream = null;
            try
            {
                inputStream = new ZipInputStream(File.OpenRead(fileToUnZip));
                // destinationRoot is the full destination path with one trailing separator. Every
                // extracted path must start with this prefix.
                string destinationRoot = Path.GetFullPath(unZipDestination + @"/");
                if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    destinationRoot = destinationRoot + Path.DirectorySeparatorChar;
                }
                unZipDestination = unZipDestination + @"/";
                ZipEntry entry;
                while ((entry = inputStream.GetNextEntry()) != null)
                {
                    // Path.GetFileName yields the entry's file part. For a directory entry ending
                    // in a slash it is empty, so only the folder is created.
                    string directoryName = Path.GetFileName(entry.Name);
                    string destinationDirectory = Path.GetDirectoryName(unZipDestination + entry.Name) + @"/";
                    string fullDestinationDirectory = Path.GetFullPath(destinationDirectory);
                    string fullDestinationFile = Path.GetFullPath(destinationDirectory + directoryName);
                    // An entry that resolves outside the root is rejected: ../x.txt extracted to
                    // D:/Test gives D:\x.txt, which lacks the D:\Test\ prefix. The IOException
                    // becomes a false return, and files already written stay on disk.
                    if (!fullDestinationDirectory.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase) ||
                        !fullDestinationFile.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Entry is outside the target directory: " + entry.Name);
                    }
                    Directory.CreateDirectory(destinationDirectory);
                    if (directoryName != string.Empty)
                    {
                        // create file stream 
                        using (FileStream fileStream = File.Create(destinationDirectory + directoryName))
                        {
                        int size = 2048;
                        byte[] bytes = new byte[2048];


                        // read file and write this file
                        while (true)
                        {

                            // This is the same 2048-byte copy loop as in DecompressionData, but it
                            // writes straight to the file.
                            size = inputStream.Read(bytes, 0, bytes.Length);
                            if (size > 0)
                                fileStream.Write(bytes, 0, size);
                            else
                                break;
                        }
                        fileStream.Close();
                        }
                    }
                }
                inputStream.Dispose();
                inputStream.Close();
                inputStream = null;
                return true;
            }
            catch (Exception)
            {
                if (inputStream != null) inputStream.Close();
                return false;
            }
        }

        /// <summary>
        /// 将filenames所有的文件压缩后全部保存混合为一个文件，保存到zipfile文件中。
        /// 所有filenames文件压缩后都不会被删除
        /// 如果想加密压缩后文件，请给password传值，否则，请传空字符串，或不传（缺省为空字符串）
        /// </summary>
        /// <param name="zipfile"></param>
        /// <param name="filenames"></param>
        /// <param name="password"></param>
        public static void ZipFiles(string zipfile, string[] filenames, string password = "")
        {
            using (ZipOutputStream z = new ZipOutputStream(File.Create(zipfile)))
            {
            z.SetLevel(6); //压缩质量和压缩速度的平衡点

            //如果不为空即对password进行md5加密，由于ZipOutputStream.Password要求为string类型
            if (password != "")
                z.Password = MD5Encrypt(password);

            foreach (string file in filenames)
            {
                // Each file is read whole into memory and stored under its bare file name, so
                // folder structure is not kept.
                FileStream fs = File.OpenRead(file);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                string fileName = Path.GetFileName(file); //获取文件名称

                ZipEntry entry = new ZipEntry(fileName);
                // Entries carry the time of zipping, not the source file's time.
                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;
                fs.Close();

                z.PutNextEntry(entry);
                z.Write(buffer, 0, buffer.Length);
            }
            z.Finish();
            z.Close();
            }
        }

        public static void ZipFromDir(string destinationZipFile, string sourceDirectory)
        {
            if (Directory.Exists(sourceDirectory))
            {
                // Nothing happens if the source folder is missing. CreateFromDirectory throws if
                // the destination file already exists.
                System.IO.Compression.ZipFile.CreateFromDirectory(sourceDirectory, destinationZipFile);
            }
        }

        /// <summary>
        /// 对字符串进行MD5加密，这里不做解密。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            MD5 m = new MD5CryptoServiceProvider();
            byte[] buffer = m.ComputeHash(Encoding.UTF8.GetBytes(str));
            // Returns the Base64 text of the 16-byte MD5 digest of the UTF-8 bytes, always 24
            // characters.
            return System.Convert.ToBase64String(buffer);
        }
    }
}
