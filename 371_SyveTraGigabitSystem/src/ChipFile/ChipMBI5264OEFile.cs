/*
 * Saves this chip's OE table to disk and loads it into a scan board property through a temporary
 * file, which SaveAsOETableFile writes via SaveSpecialChipOE and then reads back whole into
 * OEData.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Diagnostics;
using System.IO;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipMBI5264OEFile : ChipOEFileBase
    {
        #region ---外部接口---

        public ChipMBI5264OEFile()
        {

        }

        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] data = null;

            if (data == null)
            {
                return false;
            }

            {
                FileStream fs = null;
                try
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    }
                    // FileMode.Create truncates any existing file, so no old bytes remain after
                    // the new data.
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                    fs.Write(data, 0, data.Length);

                    return true;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    return false;
                }
                finally
                {
                    // This also runs after the return inside try, so the stream is closed on
                    // success and on failure.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // The result is not checked. Only the temporary file's existence matters, and if it is
            // absent, OEData is left as it was and true is returned.
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);

            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                using (FileStream fs = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read,
                                                  FileShare.ReadWrite))
                {
                    // The buffer is sized to the whole file, so a failed read still leaves this
                    // new array in OEData.
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
