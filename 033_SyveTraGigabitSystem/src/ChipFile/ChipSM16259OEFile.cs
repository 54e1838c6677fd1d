/*
 * Writes an OE byte table to a file, and loads such a file into a scan board property.
 * SaveAsOETableFile first calls SaveSpecialChipOE with a fixed temporary path. It then reads
 * whatever file exists at that path into ScanBoardProperty.OEData.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipSM16259OEFile : ChipOEFileBase
    {
        public ChipSM16259OEFile()
        {
        }

        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] OEData = null;

            if (OEData == null)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                // The target folder is created first because FileStream does not create missing
                // directories; FileMode.Create then truncates any existing file.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(OEData, 0, OEData.Length);
                return true;
            }
            catch (Exception)
            {
                // Any failure, from creating the folder to writing, is reported as false rather
                // than thrown, and the finally block still closes the stream.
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
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (FileStream fs = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The buffer is sized to the file length, so ReadWhole must fill it exactly.
                    // When no temporary file exists, scanBdProp.OEData keeps its previous
                    // contents.
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }
            // True also when no table was loaded; false only when the file ended early.
            return true;
        }
    }
}
