/*
 * Copies each write-data and write-file request into local files on disk, then passes the request
 * on to the base proxy, so a PC self-test can inspect what would reach the hardware. The bytes go
 * into a file named from the device type and high address, at the byte position given by the low
 * address. Both overrides return true after calling the base method, without using its result.
 */
namespace SyveTra.GigabitSystem.Test
{
    using System.IO;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.Message.Client;
    using Nova.Message.Common;

    public class LCTServerProxyHWDebug : LCTServerMessageProxy
    {
        private string SelfTestFolder = @"D:\SeltTest";

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            // Only the first DataLength bytes of pack.Data are written.
            WriteFileMappingAsHW(SelfTestFolder, pack.DeviceType, pack.HighAddr, pack.LowAddr, pack.Data, 0, pack.DataLength);
            base.SendRequestWriteData(pack);
            return true;
        }

        /// <summary>
        /// 发送写文件请求消息包到服务器(同步阻塞)
        /// </summary>
        /// <param name="pack">写文件请求打包</param>
        /// <returns>需要延时发送，FALSE。直接发送，TRUE。</returns>
        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            byte[] mFile;

            using (FileStream file = new FileStream(pack.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Takes the bytes from Offset to the end of the file, e.g. a 1000-byte file with
                // Offset 200 gives 800 bytes.
                int length = (int)(file.Length - pack.Offset);
                mFile = new byte[length];
                file.Seek(pack.Offset, SeekOrigin.Begin);
                file.Read(mFile, 0, length);
            }

            WriteFileMappingAsHW(SelfTestFolder, pack.DeviceType, pack.HighAddr, pack.LowAddr, mFile, 0, mFile.Length);

            base.SendRequestWriteFile(pack);
            return true;
        }

        /// <summary>
        /// 把数据发送请求直接写入文件供PC自测使用
        /// </summary>
        private void WriteFileMappingAsHW(string pathName, byte deviceType, ushort highAddr, ushort lowAddr, byte[] data, int offset, int len)
        {
            if (!Directory.Exists(pathName))    //判断目标目录是否存在  
            {
                Directory.CreateDirectory(pathName);//如果不存在则创建该目录  
            }

            // The device type is decimal and the high address is four uppercase hex digits, e.g.
            // type 3 and 0x1A give "3_001A".
            string filename = pathName + @"\" + deviceType.ToString() + "_" + highAddr.ToString("X4");
            // OpenOrCreate keeps the existing content, so writes at different low addresses build
            // up in the same file.
            using (FileStream fileStream = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
            {
                try
                {
                    fileStream.Seek(lowAddr, SeekOrigin.Begin);
                    fileStream.Write(data, offset, len);
                }
                catch (System.Exception exc)
                {
                    // A failed seek or write is logged, not thrown, so the caller still forwards
                    // the request to the base proxy.
                    SystemLogCtrl.Error(exc.ToString());
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }
    }

}
