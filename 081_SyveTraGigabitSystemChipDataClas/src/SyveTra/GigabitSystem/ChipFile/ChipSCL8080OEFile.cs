/*
 * Saves SCL8080 OE data to a file and loads the temporary OE file into a scan board property.
 * SaveAsOETableFile first asks SaveSpecialChipOE to write ConstValue.TEMP_OE_FILE and ignores its
 * result, then reads whatever that file holds into OEData.
 */
using System;
using System.IO;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipSCL8080OEFile : ChipOEFileBase
    {
        #region 构造函数
        public ChipSCL8080OEFile()
            : base()
        {

        }
        #endregion

        #region 保存特殊芯片的OE文件
        public override bool SaveSpecialChipOE(string fileName)
        {
           
            byte[] tempByteData = null;
            // With no bytes to write, the method returns false before touching the disk.
            if (null == tempByteData)
            {
                return false;
            }

            FileStream cWriteFile = null;
            try
            {
                        
                // The target folder is created first so FileMode.Create can succeed; an existing
                // file is truncated and overwritten.
                if(!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                
                cWriteFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                cWriteFile.Write(tempByteData, 0, tempByteData.Length);
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is traced and reported as false, and the finally block closes the
                // stream either way.
                Trace.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                if (cWriteFile != null)
                {
                    cWriteFile.Close();
                }
            }
        }
        #endregion

        #region 保存好数据为文件
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="scanBdProp"></param>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            bool isSave = true;
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            //读取本地临时模组表
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                // If the temporary file exists, its full length sizes OEData and its contents are
                // read into it; otherwise OEData keeps its previous value. FileShare.ReadWrite
                // allows the read while the file is open elsewhere.
                using (FileStream debugFile = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    scanBdProp.OEData = new byte[debugFile.Length];
                    debugFile.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
                }
            }

            return true;
        }
        #endregion
    }
}
