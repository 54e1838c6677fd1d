/*
 * Writes OE data to a temporary file through SaveSpecialChipOE and then, if that temporary file
 * exists, reads its whole content into the OEData buffer of the ScanBoardProperty passed by
 * reference. SaveAsOETableFile drives this: it always calls SaveSpecialChipOE first with the fixed
 * temporary path, and its own filename argument is not used.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipHX8055OEFile : ChipOEFileBase
    {
        public ChipHX8055OEFile()
            : base()
        { }

        #region ChipOEFileBase 成员
        /// <summary>
        /// 保存OE文件
        /// </summary>
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] oeTmpData = null;

            if (oeTmpData == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // Creates the missing parent folder first, because opening a FileStream fails when
                // the folder does not exist.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(oeTmpData, 0, oeTmpData.Length);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                // fs stays null if an exception occurs before the stream opens.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 保存为OE文件
        /// </summary>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // The result is not checked; the next step depends only on whether the temporary file
            // exists.
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);

            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (FileStream fs = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite))
                {
                    // The buffer is sized from the current file length, so an empty file gives a
                    // zero-length array.
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        // OEData keeps the partly filled array it was given above.
                        return false;
                    }
                }
            }
            // Returns true even when no data was loaded, false when the file ended early.
            return true;
        }
        #endregion
    }
}
