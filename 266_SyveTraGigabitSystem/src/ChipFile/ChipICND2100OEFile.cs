/*
 * Writes a chip-specific OE byte table to a file and loads the temporary OE file back into
 * ScanBoardProperty.OEData. SaveAsOETableFile first calls SaveSpecialChipOE on
 * ConstValue.TEMP_OE_FILE, then reads whatever file is present at that path.
 */
using System;
using System.IO;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipICND2100OEFile:ChipOEFileBase
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipICND2100OEFile()
            : base()
        {
        }

        /// <summary>
        /// 保存为OE表文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] oeData = null;
            if (oeData== null)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                // The target folder is created when it is missing, and FileMode.Create truncates
                // any file that already exists.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(oeData, 0, oeData.Length);
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is traced and reported as false. The finally block closes the
                // stream whether the write succeeded or failed.
                Trace.WriteLine(ex.Message);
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

        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            bool result = true;

            //保存OE文件。OE文件是随着屏参的变化而变化的，现在每次保存屏参都重新生成OE文件
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);

            // Loading depends only on whether the temp file exists, not on the save's return
            // value. When the file is absent, OEData keeps its previous contents and the method
            // still returns true.
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                // FileShare.ReadWrite allows the open even while another handle has the file open
                // for writing. OEData is sized to the file length and filled by ReadWhole, and a
                // failed read returns false.
                using (FileStream fs = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read,FileShare.ReadWrite))
                {
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }

            return result;
        }
    }
}
