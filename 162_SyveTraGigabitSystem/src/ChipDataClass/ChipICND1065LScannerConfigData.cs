/*
 * Supplies the ICND1065L settings a scan-board configuration needs: the chip type, the scan type
 * on the chip extension, a fixed OE table and a smart-mode flag. ScanBoardPropertyConfigEx runs
 * the base configuration before its own changes, and UpDataExtendParam repeats only the scan-type
 * copy. The OE table comes in two layouts, a byte array and a ushort array saved to file, both
 * holding the same 13 values.
 */
using System.Collections.Generic;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065LScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType => _chipType;

        public ChipICND1065LScannerConfigData()
        {
            // The chip type is built once from ConfigData.ChipType and cached.
            _chipType = new ChipType(ConfigData.ChipType, false);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                //功能寄存器，默认值为0，当屏函数中不使用OE功能时，请设置为0；
                scanProperty.DriverFucntion = 0;

                // The as cast gives null for other chip property types, which skips the scan-type
                // step.
                ChipICND1065LRGBVExtendProperty extendProp = scanProperty.ChipPropey as ChipICND1065LRGBVExtendProperty;
                if (extendProp != null)
                {
                    //扫描板输出通道扫描模式，扫描模式为1时，配置为0，请依次类推
                    // The ScanType setter applies the −1 itself.
                    extendProp.ScanType = scanProperty.StandardLedModuleProp.ScanType;
                }
            }
        }

        /// <summary>
        /// Updates the given instance in place and returns it.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            ChipICND1065LRGBVExtendProperty extendProp = scanProperty.ChipPropey as ChipICND1065LRGBVExtendProperty;
            if (extendProp != null)
            {
                // Copied as is, as in ScanBoardPropertyConfigEx; the ScanType setter applies the −1.
                extendProp.ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
            return scanProperty;
        }

        /// <summary>
        /// Ignores both arguments and returns the same fixed table on every call.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return GetICND1065OETable();
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return OEFileCreator.SaveOETableDataToFile(oefilename, GetICND1065OETableData());
        }

        /// <summary>
        /// Holds 13 entries falling from 208 to 16 in steps of 16, each at an even index, so entry
        /// i takes two bytes with the value in the first. The rest of the 1024 bytes stay zero.
        /// </summary>
        private static byte[] GetICND1065OETable()
        {
            byte[] bytesTable = new byte[1024];
            for (int i = 0; i < 13; i++)
            {
                bytesTable[2 * i] = (byte)(208 - 16 * i);
            }
            return bytesTable;
        }

        /// <summary>
        /// Holds the same 13 values as 512 ushorts, one per element, for writing to the OE file.
        /// </summary>
        private static ushort[] GetICND1065OETableData()
        {
            ushort[] bytesTable = new ushort[512];
            for (int i = 0; i < 13; i++)
            {
                bytesTable[i] = (ushort)(208 - 16 * i);
            }
            return bytesTable;
        }

        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return new List<SendWriteDataPackages>();
        }

        /// <summary>
        /// The screen drive type does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            if (isSmartMode) { return 1; }
            else { return 0; }
        }

    }
}
