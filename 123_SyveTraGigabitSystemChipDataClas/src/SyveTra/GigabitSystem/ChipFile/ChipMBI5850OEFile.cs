/*
 * Writes MBI5850 OE data to a binary file and reads that file back into a scan board's OEData
 * array. SaveAsOETableFile goes through the temporary path ConstValue.TEMP_OE_FILE:
 * SaveSpecialChipOE writes it first, and then it is read whole.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    /// <summary>
    /// 芯片MBI5850的OE文件类
    /// </summary>
    public class ChipMBI5850OEFile : ChipOEFileBase
    {
        #region implement
        public ChipMBI5850OEFile()
            : base()
        {
        }

       #region private
        /// <summary>
        /// 将OE数据转换为实际二进制流保存到指定文件
        /// </summary>
        /// <param name="fileName">要保存的临时文件全路径</param>
        /// <returns>成功则为true，反之为false</returns>
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] data = null;

            if (data == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // Creates the target folder first, because opening a stream in an absent folder
                // would throw.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates an existing file, so each save replaces earlier
                // contents.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(data, 0, data.Length);

                return true;
            }
            catch (Exception)
            {
                // Any exception from creating the folder or writing returns false instead of
                // propagating.
                return false;
            }
            finally
            {
                // Closes the stream on every path, including the return inside try.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 将OE数据读入扫描板属性
        /// </summary>
        /// <param name="scanBdProp">里面有个字节数组保存了文件数据</param>
        /// <returns>成功则为true，反之为false</returns>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // 先保存为临时文件
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);

            // 从临时文件中读取出 OETable 的二进制数据 
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (var fs = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // OEData is replaced only when the temporary file exists. It is sized to the
                    // file length before ReadWhole fills it.
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
        #endregion
    }

}
