/*
 * Holds the MBI5762A scanner configuration under chip type 0x015A with library version 0. The OE
 * table, file and write-package overrides return null or false, and the extended-parameter update
 * hands the board back unchanged.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5762AScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        public override ChipType ChipType => _chipType;

        public override byte ChipLibVersion => 0;

        public ChipMBI5762AScannerConfigData() : base()
        {
            _chipType = new ChipType(0x015A, false);
        }

        /// <summary>
        /// Forwards the board property by reference to the base configuration unchanged.
        /// </summary>
        public void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
               base.ScanBoardPropertyConfigEx(ref scanProperty);
        }
        /// <summary>
        /// 更新芯片扩展属性
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the same object, leaving the extended parameters as they are.
            return scanProperty;
        }
        /// <summary>
        /// 获取新的OE值
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }
        /// <summary>
        /// 创建屏文件
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        /// <summary>
        /// 获取写入数据包
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Returns 1 for smart mode and 0 otherwise; the screen drive type is ignored.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return isSmartMode == true ? (byte)1 : (byte)0;
        }
    }
}
