/*
 * Handles OE data for the CNS7253. SaveSpecialChipOE writes an OE byte buffer to a file, creating
 * the directory first. SaveAsOETableFile calls it with the temporary OE path, then loads whatever
 * file exists there into the scan board property's OEData.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipCNS7253OEFile : ChipOEFileBase
    {
        public ChipCNS7253OEFile()
        {

        }

        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] oeData = null;

            // Without an OE buffer nothing is written and false is returned.
            if (oeData == null)
            {
                return false;
            }
            FileStream oeFileStream = null;
            try
            {
                // Creates the target directory if it is missing, so FileMode.Create can succeed.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                oeFileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                oeFileStream.Write(oeData, 0, oeData.Length);
                return true;
            }
            catch (Exception)
            {
                // Any I/O failure is reported as false instead of propagating; the finally block
                // still closes the stream.
                return false;
            }
            finally
            {
                if (oeFileStream != null)
                {
                    oeFileStream.Close();
                }
            }
        }

        /// <summary>
        /// 将芯片标准.oe文件转换成.oet_table文件
        /// </summary>
        /// <param name="filename">oet_table文件路径</param>
        /// <param name="scanBdProp">扫描板属性</param>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            ////保存芯片的.oe原文件
            this.SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);

            // The save result is not checked. The temp file is loaded if it exists, whether from
            // this save or an earlier one, and the method returns true either way.
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (var oeFileStream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    scanBdProp.OEData = new byte[oeFileStream.Length];
                    // OEData is sized to the file length and filled with one Read call.
                    oeFileStream.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
                }
            }

            return true;
        }
    }
}
