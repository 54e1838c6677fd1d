/*
 * Static helpers manage a backup parameter file: they read its length, read a byte range from an
 * offset, append a block and delete the file. Each read opens the file read-only and reports
 * failure through false or null instead of throwing. A caller can therefore fetch the length first
 * and then request ranges inside it. Saving always appends, so repeated saves make the file longer
 * rather than replacing it.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.Files
{
    public class BackUpFileCreator
    {
        /// <summary>
        /// 从指定位置读取该长度的校验数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="offset"></param>
        /// <param name="checkOutDataLen"></param>
        /// <param name="writeData"></param>
        /// <returns></returns>
        public static bool ReadChekOutDataFromFile(string filePath, UInt32 offset, UInt32 checkOutDataLen, out byte[] writeData)
        {
            // On success, writeData holds exactly checkOutDataLen bytes. A missing file or a range
            // that runs past the end throws during the open or ReadByte, and that exception
            // becomes false with writeData null.
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                using (BinaryReader reader = new BinaryReader(fs))
                {

                // The offset counts from the start of the file. Seeking past the end does not
                // throw; the failure only appears at the first ReadByte.
                fs.Seek(offset, SeekOrigin.Begin);
                MemoryStream outMs = new MemoryStream();

                // Bytes are copied one at a time into a growing memory buffer. A length of zero
                // skips the loop and produces an empty array.
                for (int i = 0; i < checkOutDataLen; i++)
                {
                    byte[] readByte = new byte[1];
                    readByte[0] = reader.ReadByte();
                    outMs.Write(readByte, 0, 1);
                }

                writeData = outMs.ToArray();
                // The using blocks close the streams on both success and failure.
                reader.Close();
                fs.Close();
                return true;
                }
            }
            catch (Exception exc)
            {
                // Any exception, including reaching end of file, is swallowed here. The out
                // parameter still has to be assigned on this path, so it is set to null.
                exc.ToString();
                writeData = null;
                return false;
            }
        }

        /// <summary>
        /// 获取参数文件的长度
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool GetBackUpFileLength(string filePath,out UInt32 length)
        {
            // This is assigned before the try so that length reads 0 when the file cannot be
            // opened.
            length = 0;
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    length = (UInt32)fs.Length;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 从文件中指定位置读取字节序列
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="offset"></param>
        /// <param name="readLen"></param>
        /// <returns></returns>
        public static byte[] GetSendDataFromFile(string filePath,UInt32 offset,UInt32 readLen)
        {
            byte[] readData = null;

            // This performs the same read as ReadChekOutDataFromFile but returns the bytes
            // directly. Null means any failure, while an empty array means readLen was zero.
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                using (BinaryReader reader = new BinaryReader(fs))
                {

                fs.Seek(offset, SeekOrigin.Begin);
                MemoryStream outMs = new MemoryStream();

                for (int i = 0; i < readLen; i++)
                {
                    byte[] readByte = new byte[1];
                    readByte[0] = reader.ReadByte();
                    outMs.Write(readByte, 0, 1);
                }

                readData = outMs.ToArray();
                reader.Close();
                fs.Close();

                return readData;
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
                readData = null;
                return readData;
            }
        }

        /// <summary>
        /// 将备份参数写入文件
        /// </summary>
        /// <param name="filaPath"></param>
        /// <param name="writeData"></param>
        /// <returns></returns>
        public static bool SaveBackUpParamToFile(string filaPath, byte[] writeData)
        {
            try
            {
                // OpenOrCreate followed by a seek to the current length appends writeData after
                // any existing content; a new file starts at position zero.
                FileStream fs = new FileStream(filaPath, FileMode.OpenOrCreate);
                fs.Seek(fs.Length, SeekOrigin.Begin);
                // Disposing the BinaryWriter also closes the FileStream it wraps, so returning
                // inside the using still releases the file.
                using (BinaryWriter sw = new BinaryWriter(fs))   //向文件添加定长的写分节数据
                {
                    // Write(byte[]) emits the raw bytes with no length prefix, so the file is a
                    // plain concatenation of the saved blocks.
                    sw.Write(writeData);
                    return true;
                }
            }
            catch (Exception exc)
            {
                // Failures are only written to debug output and returned as false; a null
                // writeData also ends up here.
                Debug.WriteLine("Write data to file error" + exc.ToString());
                return false;
            }
        }

        /// <summary>
        /// 删除指定路径下的备份文件
        /// </summary>
        /// <param name="filePath"></param>
        public static void DeleteBackUpFile(string filePath)
        {
            // A missing file is skipped, so a second call does nothing.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
    }
}
