/*
 * Writes chip-specific OE table bytes to a file and loads the temporary OE file into a
 * ScanBoardProperty. SaveAsOETableFile calls SaveSpecialChipOE on ConstValue.TEMP_OE_FILE, the
 * same path the auto-set point-distribute step passes to OEFileCreator.SaveAsOETableFile. It then
 * reads whatever file is at that path into scanBdProp.OEData.
 */
using System;
using System.IO;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    /// <summary>
    /// CFD325A OE文件
    /// </summary>
    public class ChipCFD325AOEFile : ChipOEFileBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD325AOEFile()
        {

        }

        /// <summary>
        /// 特殊芯片OE表的处理
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>执行结果</returns>
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] chipOEdata = null;

            if (chipOEdata == null)
            {
                return false;
            }

            FileStream fs = null;

            try
            {
                // Creates the target directory first so that opening the FileStream does not fail
                // on a missing folder.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates any existing file of that name.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(chipOEdata, 0, chipOEdata.Length);

                return true;
            }
            catch (Exception except)
            {
                // Any I/O failure is traced and reported as false rather than thrown; the finally
                // block still closes the stream.
                System.Diagnostics.Trace.WriteLine(except.Message);

                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 保存为OE表文件
        /// </summary>
        /// <param name="filename">文件名称</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>成功为true，失败为false</returns>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // The write result is not checked; the read below depends only on whether a file
            // exists at the path, so a file left there by an earlier write is also loaded.
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);

            // If no file exists, OEData is left unchanged and the method still returns true.
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                // FileShare.ReadWrite lets this open succeed while another handle still has the
                // file open for reading or writing.
                using (FileStream fs = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // OEData is replaced with a buffer sized to the whole file before ReadWhole
                    // fills it.
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }//class end
}
