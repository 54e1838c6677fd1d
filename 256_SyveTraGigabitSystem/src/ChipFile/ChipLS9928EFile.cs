/*
 * Writes a 512-byte OE table for this chip type to a fixed temporary path, then loads that file
 * back into a scan board's OE data. GetNewOETableData builds the packet and writes it, creating
 * the folder first if needed. SaveAsOETableFile reads whatever sits at that path into OEData, so
 * the two share the temporary file and must run in that order. Write errors are traced rather than
 * thrown.
 */
using System;
using System.IO;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipFile
{
    public class ChipLS9928EFile : ChipOEFileBase
    {
        public ChipLS9928EFile()
            : base()
        {
        }

        public override bool SaveSpecialChipOE(string fileName)
        {
            byte[] bPacket = null;

            if (null == bPacket)
            {
                return false;
            }

            FileStream localFile = null;
            try
            {
                // Creating the folder first keeps the FileStream constructor from failing on a
                // missing directory.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates any existing file, so the packet fully replaces
                // earlier content.
                localFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                localFile.Write(bPacket, 0, bPacket.Length);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                // localFile is still null if opening threw, hence the check before Close.
                if (null != localFile)
                {
                    localFile.Close();
                }
            }

        }

        public override bool SaveAsOETableFile(string filename, ref ScanBoardProperty scanBdProp)
        {
            // OEData is filled from the table that GetNewOETableData left at the temporary path;
            // without that file nothing is loaded and false is returned.
            SaveSpecialChipOE(ConstValue.TEMP_OE_FILE);
            bool retCode = File.Exists(ConstValue.TEMP_OE_FILE);

            if (retCode)
            {
                // FileShare.ReadWrite lets this open succeed while other handles to the temporary
                // file are open.
                using (FileStream fileStream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The buffer is sized to the file length, 512 bytes after GetNewOETableData.
                    scanBdProp.OEData = new byte[fileStream.Length];
                    fileStream.Read(scanBdProp.OEData, 0, scanBdProp.OEData.Length);
                }
            }

            return retCode;
        }

        public override byte[] GetNewOETableData(ScanBoardProperty scanBdProp, int minOE)
        {
            byte cardOE = 0xF0;// 设置OE驱动电流
            // New arrays are zero-filled, so every byte except indexes 0 and 2 is written as zero.
            var packet2 = new byte[512];
            packet2[0] = cardOE;
            packet2[2] = 0xE0;

            FileStream localFile = null;
            var fileName = ConstValue.TEMP_OE_FILE;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                localFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                localFile.Write(packet2, 0, packet2.Length);
                // Closed here on success; the catch closes it only if the write failed after
                // opening.
                localFile.Close();
            }
            catch (Exception ex)
            {
                if (null != localFile)
                {
                    localFile.Close();
                }
                Trace.WriteLine(ex.Message);
            }

            return null;
        }
    }
}
