/*
 * Configuration data for the DP3369S chip type: it reports the chip type set in the constructor
 * and adds a driver function code on top of the base scan board setup. It also maps smart mode to
 * 1 or 0 and returns the scan property unchanged from UpDataExtendParam.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片扫描板配置数据
    /// </summary>
    public class ChipDP3369SScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly Common.ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipDP3369SScannerConfigData()
        {
            _chipType = Common.ChipType.DP3369S;
        }

        public override void ScanBoardPropertyConfigEx(ref  ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the driver function value below is applied
            // after it, and only when the property is not null.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (null != scanProperty)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        public override byte[] GetNewOETable(Common.ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, Common.ScreenDriveType screenType)
        {
            // True gives 1 and false gives 0, whatever the screen drive type.
            return isSmartMode ? (byte)1 : (byte)0;
        }

        public override ScanBoardProperty UpDataExtendParam(Common.ScanBoardProperty scanProperty)
        {
            return scanProperty;
        }
    }
}
