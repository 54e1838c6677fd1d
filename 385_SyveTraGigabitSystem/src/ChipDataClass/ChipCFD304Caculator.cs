/*
 * Derives scan timing for the chip from a vertical sync frequency and the scan-board settings, and
 * writes some results back onto the board. UpdateCalParameters must run first: it caches the field
 * period as 1000 divided by the frequency, the DCLK cycle and the GCLK count, and it picks the
 * field wait time. GetGclkNumPerScan then replaces the cached GCLK count. GetRefNumPerVs uses that
 * count and caches the line count, which GetSubFieldWaitTime and GetBrightEfficiency both read, so
 * calling them out of this order mixes stale values. GetRefNumPerVs can also rewrite the board's
 * gray depth.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD304Caculator : ICommonCaculator
    {
        /// <summary>
        /// Subtracted from the field period before every lighting-time calculation, and chosen
        /// again in UpdateCalParameters on each update.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _dclkUnitCycle = 0;
        private float _fieldPeriod = 0f;
        private int _gclkNumPerScan = 0;
        private int _refNumPerVs = 0;
        private readonly int _totalGclkNumPerScan = 0;

        /// <summary>
        /// 更新计算用到的本类参数，各芯片的计算公式不一样，如果有几个芯片的计算公式是一样的，可以把各芯片的计算类
        /// 调用，本芯片UpdateCalParameters()直接赋值给该芯片。
        /// </summary>
        /// <param name="scanBdProp">扫描板</param>
        /// <param name="vsFreq"></param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            //场周期
            _fieldPeriod = 1000/vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;

            // Each update writes this fixed value onto the board property, overwriting whatever it
            // held.
            scanBdProp.BadPointEn = 5;
            
            // 消隐功能的打开对场等待时间设置有影响
            if (scanBdProp.IsOpenClearBlankLine)
            {
                // With blank-line clearing on, less of the field is kept for waiting: with vsFreq
                // 60 the usable period grows from about 16.567 to 16.637.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        /// <summary>
        /// 计算场内的物理定义单元总数
        /// </summary>
        public int GetTotalUnitNumPerSubfield()
        {
            // This is the usable field time scaled by 125 and 1000; with vsFreq 60 and the 0.1
            // wait it is 125 * 16.567 * 1000, about 2,070,833. With a DCLK cycle of 4, the
            // lighting time below is that minus 321 * 4, and the result is 2,069,549 / 4 - 320,
            // truncated to 517,067.
            float refTime = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
            //计算点亮时间
            float lightTime = Convert.ToSingle(refTime - 322 * _dclkUnitCycle + _dclkUnitCycle);

            float middleRadioMinus = 80 * _dclkUnitCycle; //中间变量
            
            //每点的时钟数
            int pointNumPerScan = (int)(lightTime / 4 - middleRadioMinus);
           
            return pointNumPerScan;
        }

        /// <summary>
        /// 计算每场的行数
        /// </summary>
        public int GetRefNumPerVs(ScanBoardProperty scanBdProp)
        {
            //子场点亮数据按8爽做为基本计算时间
            double grayNumer = Math.Pow(2, (scanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty).GrayTime);
            // The multiplier is 2 to the power of GrayTime, except that GrayTime 3 (value 8) maps
            // to 0.5, so GrayTime 2 gives 4 but 3 gives 0.5. The chip property must be a
            // ChipCFD304RGBVExtendProperty; otherwise the cast gives null and reading GrayTime
            // throws.
            if (grayNumer == 8)
            {
                grayNumer = 0.5;
            }
            float lightTime = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
            // The usable time in DCLK cycles is scaled by the multiplier and divided by the GCLKs
            // per scan, then truncated: 2,070,833 / 4 * 1 / 128 gives 4,044.
            _refNumPerVs = (int)(lightTime / _dclkUnitCycle * grayNumer / _gclkNumPerScan);

            // The raw count is capped here and the gray depth is set to match, so the cached value
            // that later calls read is the capped one.
            _refNumPerVs = GetRealRef(_refNumPerVs, scanBdProp);
            
            return _refNumPerVs;
        }

        /// <summary>
        /// 根据行数限定灰度和实际行数
        /// </summary>
        private int GetRealRef(int refnumper, ScanBoardProperty scanBdProp)
        {
            // A SubFields value of 0 halves the base step, making y 32 instead of 64.
            int g = (scanBdProp.SubFields == 0) ? 1 : 0;

            float y = (float)(64 / Math.Pow(2, g));
            // The thresholds are checked from the largest down, so the first match wins. With y at
            // 64, a count of 4,044 exceeds 512 and becomes 512 with gray depth 16, while 300
            // becomes 256 with depth 15. A count of 50 stays 50, and the gray depth is left
            // untouched.
            if (refnumper > y * 8) //Bpp=16,charu应为y*8， Bpp=15,charu应为y*4， Bpp=14,charu应为y*2, Bpp=13,charu应为y 
            {
                CaclGrayDepth(scanBdProp, 16);
                refnumper = (int)(y * 8);
            }
            else if (refnumper > y * 4) //Bpp=16,charu应为y*8， Bpp=15,charu应为y*4， Bpp=14,charu应为y*2, Bpp=13,charu应为y 
            {
                CaclGrayDepth(scanBdProp, 15);
                refnumper = (int)(y * 4);
            }
            else if (refnumper > y * 2) //Bpp=16,charu应为y*8， Bpp=15,charu应为y*4， Bpp=14,charu应为y*2, Bpp=13,charu应为y 
            {
                CaclGrayDepth(scanBdProp, 14);
                refnumper = (int)(y * 2);
            }
            else if (refnumper > y) //Bpp=16,charu应为y*8， Bpp=15,charu应为y*4， Bpp=14,charu应为y*2, Bpp=13,charu应为y 
            {
                CaclGrayDepth(scanBdProp, 13);
                refnumper = (int)y;
            }

            return refnumper;
        }

        /// <summary>
        /// 更新灰度值
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gray"></param>
        private void CaclGrayDepth(ScanBoardProperty scanBdProp, byte gray)
        {
            // The same depth lands in three places: the board's GrayDepth, the chip property as 16
            // minus it (16 gives 0, 13 gives 3), and the module's serial dots per color.
            scanBdProp.GrayDepth = gray;

            (scanBdProp.ChipPropey as ChipCFD304RGBVExtendProperty).GrayDepth = (byte)(16 - scanBdProp.GrayDepth);

            scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor = scanBdProp.GrayDepth;
        }

        public int GetSubFieldWaitTime(ChipCFD304RGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return 0;
            }

            float grayNumer = (float)Math.Pow(2, extendProp.GrayTime);
            if (grayNumer == 8)
            {
                grayNumer = 0.5f;
            }
            float lightTime = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
            // This reads the line count cached by GetRefNumPerVs, so that call must come first.
            // The time per line in DCLK cycles, minus the GCLK count and 2, is stored on the
            // property as a byte.
            extendProp.SubFieldWaitTime = (byte)(lightTime / _dclkUnitCycle * grayNumer / _refNumPerVs - _gclkNumPerScan - 2);

            return _totalGclkNumPerScan;
        }

        public int GetGclkNumPerScan(ChipCFD304RGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return 0;
            }

            // This replaces the GCLK count read in UpdateCalParameters. GetRefNumPerVs divides by
            // it, so this must be called before that method for the value to apply.
            _gclkNumPerScan = (extendProp.SubField == 0) ? 256 : 128;

            return _gclkNumPerScan;
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public float GetBrightEfficiency(ChipCFD304RGBVExtendProperty extendProp)
        {
            if (extendProp == null)
            {
                return 0;
            }

            float grayNumer = (float)Math.Pow(2, extendProp.GrayTime);
            if (grayNumer == 8)
            {
                grayNumer = 0.5f;
            }
            // The product of GCLKs, lines, DCLK cycle and 8, divided by the multiplier, is
            // compared with the field period times 10^6. With 128, 512, 4, multiplier 1 and vsFreq
            // 60 this is 2,097,152 / 16,666,667, about 0.126.
            float beff = 1 / (_fieldPeriod * (float)Math.Pow(10, 6)) * _gclkNumPerScan * _refNumPerVs * _dclkUnitCycle * 8 / grayNumer;

            return beff;
        }

        /// <summary>
        /// 计算移位单元数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="modTotalPointInTable"></param>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProp, int modTotalPointInTable)
        {
            // The integer arithmetic runs left to right, so the divide by 4 truncates first: 1,024
            // points at gray depth 16 give 256 * 16 * 3 / 16 = 768.
            return modTotalPointInTable / 4 * scanBdProp.GrayDepth * 3 / 16;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Only the GCLK count cached from the last update is reported; the other two outputs
            // are zero and the result is false.
            gclkNumPerScan = _gclkNumPerScan;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        /// <summary>
        /// 根据元胞理论值计算灰度
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
    }
}
