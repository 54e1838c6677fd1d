/*
 * Bundles brightness-adjustment register bytes, a chip type (Unknown by default) and scan-board
 * settings into one serializable object that Clone can copy.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 亮度调节，扫描信息
    /// </summary>
    [Serializable]
    public class BrightAndSBProperty : ICloneable
    {
        public object Clone()
        {
            BrightAndSBProperty brightAndSBProperty = new BrightAndSBProperty();
            // Arrays are assigned by reference, so the clone shares the three register arrays with
            // the source; only the scan-board settings get a new ScanBoardProperty, filled by
            // CopyTo.
            brightAndSBProperty.FirstRegData = this.FirstRegData;
            brightAndSBProperty.SecondRegData = this.SecondRegData;
            brightAndSBProperty.ThirdRegData = this.ThirdRegData;
            brightAndSBProperty.SelectChipType = this.SelectChipType;
            brightAndSBProperty.ScanBoardProp = new ScanBoardProperty();
            this.ScanBoardProp.CopyTo(brightAndSBProperty.ScanBoardProp);
            return brightAndSBProperty;
        }

        //亮度调节参数
        public ScanBoardProperty ScanBoardProp;
        public byte[] FirstRegData;
        public byte[] SecondRegData;
        public byte[] ThirdRegData;
        public ChipType SelectChipType = ChipType.Unknown;
    }
}
