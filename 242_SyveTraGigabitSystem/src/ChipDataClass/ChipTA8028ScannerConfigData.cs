/*
 * Supplies the TA8028's scanner configuration hooks: chip type 301, driver function 0x07 written
 * into the scan board property, and a smart-mode byte of 0x03 or 0x00. No OE table, extra write
 * packages or extended parameters are produced; those methods return null, false or the given
 * property.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTA8028ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public ChipTA8028ScannerConfigData()
        {
            _chipType = new ChipType(301, false);
        }

        /// <summary>
        /// 芯片自己需要处理的属性，DataUser是LCT定义的属性，由每个芯片功能需要的自己扩展处理
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // This is the same 0x07 that ChipTA8028RGBVExtendProperty.ToArray writes into image
            // byte 35 and that ChipTA8028Info.DriverFunction reports.
            scanProperty.DriverFucntion = 0x07;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }


        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }


        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is ignored; only isSmartMode chooses between 0x03 and 0x00.
            return (byte)(isSmartMode ? 0x03 : 0x00);
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
