/*
 * Handles FM6356 OE table data through a shared temporary file at ConstValue.TEMP_OE_FILE.
 * GetNewOETableData builds a 512-byte table with two fixed header bytes, writes it to that file
 * and returns null, so callers can obtain the table only from the file. SaveAsOETableFile later
 * reads that file, which is why GetNewOETableData has to run first.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipFM6356EFile : ChipOEFileBase
    {
        public ChipFM6356EFile()
        {
        }

        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] regData = null;

            if (regData == null)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                //检查文件夹是否存在，不存在则创建
                string dir = Path.GetDirectoryName(fileName);
                if (Directory.Exists(dir) == false)
                {
                    Directory.CreateDirectory(dir);
                }


                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(regData, 0, regData.Length);
                return true;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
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
        /// Loads whatever GetNewOETableData last wrote to the temp OE file into scanBdProp.OEData.
        /// If the file is absent, OEData is left unchanged. The result is false only when the file
        /// ends before its length is read.
        /// </summary>
        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            bool ret = true;

            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            string tempOeFile = ConstValue.TEMP_OE_FILE;
            if (File.Exists(tempOeFile))
            {
                // FileShare.ReadWrite lets the file be opened even while another handle to it is
                // open for writing.
                using (FileStream fs = new FileStream(tempOeFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The buffer is sized from the stream length, so OEData takes the file's full
                    // length, which is 512 bytes after GetNewOETableData writes it.
                    scanBdProp.OEData = new byte[fs.Length];
                    if (!ReadWhole(fs, scanBdProp.OEData))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public override byte[] GetNewOETableData(ScanBoardProperty scanBdProp, int minOE)
        {
            // Only bytes 0 and 2 are set; the other 510 stay 0.
            byte[] data = new byte[512]; //Enhanced 10bit TAG
            data[0] = 0xf0;
            data[2] = 0xe0; //new OE

            FileStream fs = null;
            string tempOeFile = ConstValue.TEMP_OE_FILE;
            try
            {
                //检查文件夹是否存在，不存在则创建
                string dir = Path.GetDirectoryName(tempOeFile);
                if (Directory.Exists(dir) == false)
                {
                    Directory.CreateDirectory(dir);
                }


                // FileMode.Create replaces any earlier temp file, so each call leaves exactly this
                // table on disk.
                fs = new FileStream(tempOeFile, FileMode.Create, FileAccess.ReadWrite);

                fs.Write(data, 0, data.Length);
                fs.Close();
            }
            catch (Exception exp)
            {
                // On failure the stream is closed and the message traced. Nothing is rethrown, and
                // the method still returns null.
                if (fs != null)
                {
                    fs.Close();
                }
                Trace.WriteLine(exp.Message);
            }

            return null;
        }

    }
}
