/*
 * Supplies the ND3069 scanner configuration for chip code 0x176: it copies the module scan type
 * into the chip's extended property, reports that no OE table file is created, and turns the
 * smart-mode flag into 1 or 0.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3069ScannerConfigData : ChipScannerConfigDataBase
    {
        public override ChipType ChipType
        {
            get { return new ChipType(0x176, false); }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // The scan type is copied only when the chip property is the ND3069 type; the same
            // object is returned either way.
            if (scanProperty.ChipPropey is ChipICND3069RGBVExtendProperty)
            {
                (scanProperty.ChipPropey as ChipICND3069RGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
            return scanProperty;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No file is produced for this chip, so this is always false.
            return false;
        }

        /// <summary>
        /// 获取扫描模式
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 1 : 0);
        }
    }
}
