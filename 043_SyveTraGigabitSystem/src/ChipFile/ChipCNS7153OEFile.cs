/*
 * Writes chip OE parameter bytes to a file and loads a file's bytes back into a receiving-card
 * property. SaveAsOETableFile drives the flow: it asks SaveSpecialChipOE to write to the temporary
 * path in ConstValue, then reads that same path, so the two methods share that file.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipFile
{
    /// <summary>
    /// ChipCNS7153 OE 文件类
    /// </summary>
    public class ChipCNS7153OEFile : ChipOEFileBase
    {
        public ChipCNS7153OEFile()
            : base()
        { }

        #region Functoin Method

        /// <summary>
        /// 保存芯片OE文件
        /// </summary>
        /// <param name="fileName">OE文件名(含路径)</param>
        /// <returns>返回是否保存成功</returns>
        public override bool SaveSpecialChipOE(string fileName)
        {
            // 返回OE参数数据
            byte[] oeData = null;
            // A null buffer ends the save and reports failure before any directory or file is
            // touched.
            if (oeData == null)
            {
                return false;
            }

            // 保存.0E文件
            System.IO.FileStream fStream = null;
            try
            {
                // 如果对应的文件目录不存在，则创建目录
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    // Missing parent directories are created so that opening the FileStream below
                    // does not throw for a nonexistent path.
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // 打开文件
                fStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);

                // 写入数据
                fStream.Write(oeData, 0, oeData.Length);

                // Returning inside try still runs finally, so the stream is closed on success as
                // well as on error.
                return true;
            }
            catch (Exception ex)
            {
                // IO errors such as a denied path are traced and turned into a false result
                // instead of propagating to the caller.
                Trace.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                if (fStream != null)
                {
                    fStream.Close();
                }
            }
        }

        /// <summary>
        /// 保存OE参数为OE File格式并返回OE数据
        /// </summary>
        /// <param name="filename">OE文件名</param>
        /// <param name="scanBdProp">接收卡属性</param>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // The save result is not checked; the existence test below alone decides whether
            // OEData is replaced.
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (FileStream fstream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite))
                {
                    // OEData is sized to the whole file, and it keeps its previous value when no
                    // file exists at the path.
                    scanBdProp.OEData = new byte[fstream.Length];
                    fstream.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
                }
            }
            // True is returned whether or not a file was read.
            return true;
        }
        #endregion

    }
}
