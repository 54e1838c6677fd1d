/*
 * Supplies NT27052 scanner configuration hooks on ChipScannerConfigDataBase, reporting chip type
 * 310 and library version 0. ScanBoardPropertyConfigEx runs the base configuration first, then
 * sets the driver function to 3 on a non-null property. The OE table methods return null and
 * false. Smart mode maps to byte 1 or 0.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27052ScannerConfigData : ChipScannerConfigDataBase
    {
        public ChipNT27052ScannerConfigData()
            : base()
        {
            _chipType = new ChipType(310, false);
        }

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (null != scanProperty)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        //获取智能模式的设置值
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 1 : 0);
        }

        private readonly ChipType _chipType;
    }
}
