/*
 * Wraps GZipStream for in-memory byte arrays and for files, and adds a BinaryFormatter layer for
 * whole objects. Compress(object) serializes and then calls Compress(byte[]); Decompress<T> calls
 * Decompress(byte[]) and then deserializes and casts, so those two are used as a pair. The file
 * methods are instance methods that keep no state. Both throw FileNotFoundException for a missing
 * source and close every stream they opened in a finally block.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace Nova.SampleFrameWork.Utilities
{
    public class GZipUtils
    {
        /// <summary>  
        /// 压缩一个序列化对象  
        /// </summary>  
        /// <param name="obj"></param>  
        /// <returns></returns>  
        public static byte[] Compress(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                byte[] array = ms.GetBuffer();
                array = Compress(array);
                return array;
            }
        }
        /// <summary>  
        /// 解压缩  
        /// </summary>  
        /// <param name="data"></param>  
        /// <returns></returns>  
        public static T Decompress<T>(byte[] data)
        {
            byte[] unzipData = Decompress(data);
            using (MemoryStream ms = new MemoryStream(unzipData))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                object result = formatter.Deserialize(ms);
                // The cast throws InvalidCastException if the stored object is not a T.
                return (T)(result);
            }
        }
        /// <summary>  
        /// ZIP 压缩(实际上是GZip压缩)  
        /// </summary>  
        /// <param name="data"></param>  
        /// <returns></returns>  
        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Close has to come before ToArray, because it flushes the last compressed block
                // and the GZip trailer into ms; ToArray still works on the closed MemoryStream.
                GZipStream stream = new GZipStream(ms, CompressionMode.Compress);
                stream.Write(data, 0, data.Length);
                stream.Close();
                return ms.ToArray();
            }
        }
        /// <summary>  
        /// ZIP 解压缩(实际上是GZip解压缩)  
        /// </summary>  
        /// <param name="data"></param>  
        /// <returns></returns>  
        public static byte[] Decompress(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                GZipStream stream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
                // Decompresses in 40960-byte chunks until Read returns 0, so the output length
                // need not be known in advance.
                byte[] bytes = new byte[40960];
                int n;
                while ((n = stream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    ms.Write(bytes, 0, n);
                }
                stream.Close();
                return ms.ToArray();
            }
        }
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="sourceFile">文件全名</param>
        /// <param name="destinationFile">压缩文件全名</param>
        public void CompressFile(string sourceFile, string destinationFile)
        {
            if (!File.Exists(sourceFile))
                throw new FileNotFoundException();
            byte[] sourceBytes = null;
            FileStream sourceFileStream = null;
            FileStream destinationFileStream = null;
            GZipStream compressedStream = null;
            try
            {
                sourceFileStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole source is read into memory at once; a short read raises
                // ApplicationException, which the catch rewraps.
                sourceBytes = new byte[sourceFileStream.Length];
                int bytesRead = sourceFileStream.Read(sourceBytes, 0, sourceBytes.Length);
                if (bytesRead != sourceBytes.Length)
                    throw new ApplicationException();
                destinationFileStream = new FileStream(destinationFile, FileMode.Create, FileAccess.Write);
                //压缩文件流对象
                compressedStream = new GZipStream(destinationFileStream, System.IO.Compression.CompressionMode.Compress, true);
                compressedStream.Write(sourceBytes, 0, sourceBytes.Length);
            }
            catch (ApplicationException ex)
            {
                // Only ApplicationException is rewrapped; I/O errors propagate unchanged.
                throw new Exception(string.Format("压缩文件时发生错误：{0}", ex.Message));
            }
            finally
            {

                if (sourceFileStream != null) sourceFileStream.Close();
                // compressedStream must be closed before destinationFileStream, because its Close
                // writes the remaining compressed data and the trailer into the still-open file;
                // the reverse order would make that write fail.
                if (compressedStream != null) compressedStream.Close();
                if (destinationFileStream != null) destinationFileStream.Close();
            }
        }
        /// <summary>
        /// 解压缩文件
        /// </summary>
        /// <param name="sourceFile">文件全名</param>
        /// <param name="destinationFile">解压缩后的文件全名</param>
        public void DecompressFile(string sourceFile, string destinationFile)
        {
            if (!File.Exists(sourceFile))
                throw new FileNotFoundException();
            FileStream destinationFileStream = null;
            FileStream sourceFileStream = null;
            //解压缩用的流
            GZipStream decompressionStream = null;
            byte[] quartetBuffer = null;
            try
            {
                sourceFileStream = new FileStream(sourceFile, FileMode.Open);
                decompressionStream = new GZipStream(sourceFileStream, CompressionMode.Decompress, true);
                quartetBuffer = new byte[4];
                //取得压缩文件长度
                int position = (int)sourceFileStream.Length - 4;
                sourceFileStream.Position = position;
                //将流的最后四个字节读入缓冲区，其实是文件的最后四个字节是原始文件的大小
                sourceFileStream.Read(quartetBuffer, 0, 4);
                // Rewinding is required because decompressionStream reads from this same
                // FileStream; without it, decompression would start at the trailer.
                sourceFileStream.Position = 0;
                //转换成整型
                int originalFileSizeInBytes = BitConverter.ToInt32(quartetBuffer, 0);
                // Holds the original size plus one 100-byte chunk, so the final Read, which asks
                // for 100 bytes at offset equal to the size and returns 0, still has room.
                byte[] originalBytes = new byte[originalFileSizeInBytes + 100];
                int offset = 0;
                int totalReadCount = 0;
                while (true)
                {
                    //解压缩流入mon指定的字节大小，返回具体读入的字节大小
                    int bytesRead = decompressionStream.Read(originalBytes, offset, 100);
                    if (bytesRead == 0) break;
                    //将读入的字节大小累加
                    offset += bytesRead;
                    // offset and totalReadCount advance together; totalReadCount sets how many
                    // bytes are written out.
                    totalReadCount += bytesRead;
                }
                //创建目的流
                destinationFileStream = new FileStream(destinationFile, FileMode.Create);
                destinationFileStream.Write(originalBytes, 0, totalReadCount);
                destinationFileStream.Flush();
            }
            catch (ApplicationException ex)
            {
                // Only ApplicationException is rewrapped; corrupt GZip data and I/O errors
                // propagate unchanged.
                throw new Exception(string.Format("解压文件时发生错误：{0}", ex.Message));
            }
            finally
            {

                if (sourceFileStream != null)
                    sourceFileStream.Close();
                if (decompressionStream != null)
                    decompressionStream.Close();
                if (destinationFileStream != null)
                    destinationFileStream.Close();
            }
        }
    }
}
