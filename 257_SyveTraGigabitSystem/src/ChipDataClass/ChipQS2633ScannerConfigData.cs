/*
 * Exports QS2633 scanner configuration through MEF as a ChipScannerConfigDataBase. It sets the
 * driver function byte to zero and provides no OE table, OE file or extra send packages, returning
 * null or false for those. The scan board property comes back unchanged from the extend step. The
 * one real decision maps the smart-mode flag to a flicker compensation mode.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipQS2633ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType => _chipType;
        public ChipQS2633ScannerConfigData()
        {
            _chipType = ChipType.QS2633;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only the driver function byte is changed; all other fields stay as they were passed
            // in.
            scanProperty.DriverFucntion = 0x00;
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
            //智能省功耗模式的开启与保存与否没有关系，是单独控制的发送,配置数据模式不变
            //QS2633在帧率提高后不采用GCLK发送有效数据，必须采用智能模式
            byte flickerCompensationMode = 3;
            // Smart mode on returns 3 and off returns 0; screenType has no effect on the result.
            if (!isSmartMode)
            {
                flickerCompensationMode = 0;
            }

            return flickerCompensationMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
