/*
 * Writes chip OE bytes to a file and loads them back into a scan board property. SaveAsOETableFile
 * first calls SaveSpecialChipOE on the fixed temporary path in ConstValue, then reads that file's
 * whole contents into the property's OEData, so the two methods share that path.
 */
using System;
using System.IO;
using System.Diagnostics;
// (unused using of SyveTra.GigabitSystem.DataClass.Card dropped: nothing here names a type of it, and no part holds that namespace)
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
	public class ChipCS2033OEFile : ChipOEFileBase 
    {
        public ChipCS2033OEFile()
        {

        }
        
        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] saveData = null;

            // With no data to write, it returns false before any folder or file is touched.
            if (saveData == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // Missing parent folders are created first, so opening the FileStream does not
                // fail on them.
                if(!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates an existing file, so no old bytes remain after a
                // shorter write.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(saveData, 0, saveData.Length);
                return true;
            }
            catch (Exception ex)
            {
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
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            // OEData is replaced only when the temp file exists, and the method returns true
            // either way.
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (FileStream fileStream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    scanBdProp.OEData = new byte[fileStream.Length];

                    fileStream.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
                }
            }

            return true;
        }
    }
}
