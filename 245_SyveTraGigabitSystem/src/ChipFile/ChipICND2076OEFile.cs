/*
 * Produces chip-specific OE data as a temporary file and loads that file's bytes into a scan board
 * property. SaveAsOETableFile drives the flow by first calling SaveSpecialChipOE on the shared
 * temporary path, then reading back whatever file is present there.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipICND2076OEFile : ChipOEFileBase
    {
        public ChipICND2076OEFile()
            : base()
        {

        }
        #region 重载基类的成员
        /// <summary>
        /// 保存特有的OE文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>结果 true-文件保存成功 false-文件保存失败</returns>
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] retByteData = null; ;
            if (retByteData == null)
            {
                return false;
            }
            FileStream fsOE = null;
            try
            {
                // The folder is created first because FileStream does not create missing
                // directories.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so no old bytes remain past the new
                // data.
                fsOE = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fsOE.Write(retByteData, 0, retByteData.Length);
                return true;
            }
            catch (Exception e)
            {
                // Errors are only traced, so the caller sees just false.
                Trace.WriteLine(e.Message);
                return false;
            }
            finally
            {
                // fsOE stays null if directory creation or the constructor threw, so Close is
                // guarded.
                if (fsOE != null)
                {
                    fsOE.Close();
                }
            }
        }

        /// <summary>
        /// 读取临时OE文件的数据到扫描板属性
        /// </summary>
        /// <param name="filename">拼接好名字的存储OE文件</param>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <returns>结果 读取不全时返回false，否则返回true</returns>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // The result is ignored, and only the file's existence decides the read, so a file
            // left by an earlier call would also be loaded.
            this.SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (FileStream tempfs = new FileStream( ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The buffer matches the file length, so a 512-byte file yields a 512-byte
                    // OEData.
                    scanBdProp.OEData = new byte[tempfs.Length];
                    // Read calls may return fewer bytes than requested, so they repeat until the
                    // buffer is full.
                    if (!ReadWhole(tempfs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }
            // This line is also reached when no temporary file exists, leaving OEData unchanged.
            return true;
        }
       
        #endregion
    }
}
