/*
 * Reads the whole fixed temporary OE file into scanBdProp.OEData, replacing it with an array sized
 * to the file.
 */
using System;
using System.IO;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipCFD455AOEFile : ChipOEFileBase
    {
        public ChipCFD455AOEFile()
        {
        }

        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                // FileShare.ReadWrite lets this read proceed while another handle still has the
                // file open for writing.
                using (FileStream fs = new System.IO.FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    scanBdProp.OEData = new Byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }
            // A missing temporary file still counts as success and leaves OEData unchanged.
            return true;
        }
    }
}
