/*
 * Turns the XM10486G chip property's stored gray value into a gray depth in bits. It answers the
 * per-scan GCLK breakdown query with zeros and false.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 计算相关参数
    /// </summary>
    public class ChipXM10486GCaculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Starts from a fresh default property. When scanPop or its chip property is null,
            // GrayValue is read from that default object.
            ChipXM10486GRGBVExtendProperty xm10486GInfo = new ChipXM10486GRGBVExtendProperty();
            if ((scanPop != null) && (scanPop.ChipPropey != null))
            {
                xm10486GInfo = scanPop.ChipPropey as ChipXM10486GRGBVExtendProperty;
            }

            int value = xm10486GInfo.GrayValue;
            byte grayDepth;
            #region 计算灰度值

            // Thresholds step at powers of two. 32768 or more gives 16, 16384–32767 gives 15,
            // 8193–16383 gives 14, and anything up to 8192 gives 13. For example, 20000 gives 15
            // and exactly 8192 gives 13, so the result is never below 13.
            if (value > (0x8000 - 1))
            {
                grayDepth = 16;
            }
            else if (value > (0x4000 - 1) && value <= (0x8000 - 1))
            {
                grayDepth = 15;
            }
            else if (value > 0x2000 && value <= (0x4000 - 1))
            {
                grayDepth = 14;
            }
            else if (value > 0x1000 && value <= 0x2000)
            {
                grayDepth = 13;
            }
            else
            {
                grayDepth = 13;
            }

            #endregion

            return grayDepth;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out Int32 gclkNumPerScan, out Int32 validGclkNumPerScan,
            out Int32 brightGclkNumPerScan)
        {
            // Every output is zero and the result is false, so callers get no per-scan GCLK counts
            // for this chip.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }
    }
}
