using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片计算器 (ICND2112). Written for the chip's capability, config data and capability page:
    /// the formulas follow the chip's own files (one line of GCLKs is 32 * 2^EffectiveBits plus the
    /// line free time, the load limit is the capability page's field-time formula).
    /// </summary>
    public class ChipICND2112Caculator : ICommonCaculator
    {
        #region ICommonCaculator成员

        /// <summary>
        /// 根据一个VS周期的GCLK数得到灰度等级，并设置最大gamma值
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">一个VS周期的GCLK数(REF数 * 每REF的GCLK数)</param>
        /// <returns>灰度位数</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 16;
            if (gclkNumPerRef <= 2048)
            {
                grayScale = 11;
            }
            else if (gclkNumPerRef <= 4096)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef <= 8192)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef <= 16384)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef <= 32768)
            {
                grayScale = 15;
            }

            // The gamma table may not ask for more GCLKs than a field gives (ToArray sends it at
            // bytes 93..94, 16 bits). Placeholder: the largest value is the field's GCLK count.
            if (scanPop != null && gclkNumPerRef > 0)
            {
                scanPop.MaxGammaValue = Math.Min(gclkNumPerRef, 0xFFFF);
            }
            return grayScale;
        }

        /// <summary>
        /// 获取每行Gclk个数: 32 * 2^EffectiveBits lit GCLKs, plus the line free time and one
        /// clock (the REF length the capability counts).
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            ChipICND2112ExtendProperty red = (scanBdProp?.ChipPropey as ChipICND2112RGBVExtendPropey)?.RedProperty
                                             ?? new ChipICND2112ExtendProperty();
            int lineGclk = (int)(32 * Math.Pow(2, red.EffectiveBits));
            validGclkNumPerScan = lineGclk;
            brightGclkNumPerScan = lineGclk;
            gclkNumPerScan = lineGclk + red.LineFreeTime + 1;
            return true;
        }
        #endregion

        /// <summary>
        /// 获得每场的移位点数: modules along the data direction times the points of the module's
        /// table; an irregular screen gives it directly (ShiftUnitNum). The serial and symmetric
        /// adjustments are made by the capability.
        /// </summary>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            if (scanBdProperty.IsIrRegular)
            {
                return scanBdProperty.ShiftUnitNum;
            }
            LEDModuleProperty modulePro = scanBdProperty.StandardLedModuleProp;
            int moduleNum;
            if (modulePro.DataDirectType == DataDirectionType.Horizontal)
            {
                moduleNum = scanBdProperty.Width / modulePro.ModulePixelCols;
            }
            else
            {
                moduleNum = scanBdProperty.Height / modulePro.ModulePixelRows;
            }
            return moduleNum * modulePro.TotalPointInTable;
        }

        /// <summary>
        /// 计算最大带载芯片数: the clocks of one field (125 MHz over the DCLK unit cycle, less
        /// 0.1 ms) less the fixed frame overhead, over 848 clocks per chip (the chip's capability
        /// formula).
        /// </summary>
        public int CalculateMaxUnitChipPerScan(float vsFreq, byte dclkUnitCycle)
        {
            if (vsFreq <= 0 || dclkUnitCycle == 0)
            {
                return 0;
            }
            float fieldPeriod = 1000.0f / vsFreq; // ms
            float fNumerator = (float)(125f * (fieldPeriod - 0.1) * 1000000f / dclkUnitCycle - 8 * 272 - 60);
            return (int)(fNumerator / 848f);
        }
    }
}
