/*
 * Derives the DP3153 drive-timing values for one scan board from the field rate, the clock
 * settings and the chip's extended RGB properties. UpdateCalParameters has to run first, because
 * it caches every input the other methods read. After it, GetRefNumPerVs,
 * GetTotalGclkUnitNumPerScan, GetBrightEfficiency and GetM2TranCntNum must be called in that
 * order. Each one reads _refNumPerVs or _totalGclkNumPerScan, and those fields are only written by
 * the step before it. GetRefNumPerVs also writes refresh limits back into the extended property
 * object that is passed to it.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3153Caculator : ICommonCaculator
    {
        #region 成员变量
        /// <summary>
        /// Per-scan GCLK unit count. UpdateCalParameters loads it from the board, and
        /// GetTotalGclkUnitNumPerScan overwrites it. GetBrightEfficiency and GetM2TranCntNum read
        /// it.
        /// </summary>
        private int _totalGclkNumPerScan;
        private int _blankUnitNum = 0;
        private int _dclkUnitCycle = 0;
        private float _fieldPeriod = 0;
        /// <summary>
        /// Wait time left out of each field, in the same unit as _fieldPeriod; UpdateCalParameters
        /// sets it to 0.1 or 0.3.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _gclkNumPerScan = 0;
        private int _gclkUnitCycle = 0;
        /// <summary>
        /// Refreshes per field. GetRefNumPerVs overwrites the board value, and the later
        /// calculations divide or multiply by it.
        /// </summary>
        private int _refNumPerVs = 0;
        private int _scanCount = 0;
        private int _shiftUnitNum = 0;
        private readonly int _m1TranCntNum = 3;
        private readonly int _m2TranCntNum = 3;
        #endregion

        #region 对外接口

        /// <summary>
        /// 更新所需计算参数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // 1000 / vsFreq gives the field period; at 60 Hz this is about 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _totalGclkNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            // The numeric value of the module's ScanType enum is used as the scan count in every
            // formula.
            _scanCount = (int)(scanBdProp.StandardLedModuleProp.ScanType);

            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            // A longer field wait time is reserved when blank-line clearing is on.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.3f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        /// <summary>
        /// 获取总单元数
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Worked example with a 60 Hz field period, 0.1 wait time, DCLK cycle 4, shift units
            // 512 and scan count 32: 125 * 16.567 * 1000 / 4 gives about 517708. Subtracting 30
            // and then 520 leaves 517158, and dividing by 16 * 32 = 512 gives 1010.
            float f125_T_subDiff_X1000_Y = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 / _dclkUnitCycle;
            float SrX64_DXCycleD2 = 30;
            float _Fbj = _shiftUnitNum + 8;
            float _Totoal_X_dclk = f125_T_subDiff_X1000_Y - SrX64_DXCycleD2 - _Fbj;
            float Total_X_dclk = 16 * _scanCount;

            float Total_TotalUnitNum = _Totoal_X_dclk / Total_X_dclk;
            return (int)Total_TotalUnitNum;
        }

        /// <summary>
        /// 获取Vs时钟数
        /// </summary>
        public int GetRefNumPerVs(ChipDP3153RGBVExtendProperty extendProp)
        {
            // The largest shadow-elimination moment across red, green and blue sets the timing for
            // all three colours; the same applies to the time on the next statement.
            byte eliminateShadowMomentMax = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowMoment,
                                                              extendProp.GreenProperty.EliminateShadowMoment),
                                                              extendProp.BlueProperty.EliminateShadowMoment);
            byte eliminateShadowTimeMax = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowTime,
                                                            extendProp.GreenProperty.EliminateShadowTime),
                                                            extendProp.BlueProperty.EliminateShadowTime);

            // Time available in a field, minus 33 DCLK cycles and 3 * (3 + 1) = 12 for the fixed
            // M2 transition count.
            float dummy = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 32 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);

            // Cost of one refresh: the shadow and line-gray slots are scaled down by the GCLK
            // frequency coefficient, the blank units are added, and the sum is multiplied by scan
            // count and DCLK cycle.
            float max = ((2 * (eliminateShadowMomentMax + 1) + 2 * (eliminateShadowTimeMax + 1) + 4 * (extendProp.LineGraydepth + 1)) / (extendProp.GclkFrequencyCoefficient + 1) + _blankUnitNum) * _scanCount * _dclkUnitCycle;
            // Transition overhead per refresh, made of two M2 transitions per scan plus one DCLK
            // cycle and one more transition.
            float max2 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
            float refresNumPerVs = dummy / (max + max2);
            _refNumPerVs = (int)refresNumPerVs;

            // The asynchronous maximum refresh is capped at 64. The display refresh rate also gets
            // the capped value unless asynchronous refresh is selected, and the caller later reads
            // that rate to build MaxGammaValue.
            extendProp.AsynchronousMaxRefresh = (int)((refresNumPerVs > 64) ? 64 : refresNumPerVs);
            if (extendProp.HighGrayIndependentRefresh != (byte)RefreshCountType.eAsynchronousRefresh)
            {
                extendProp.DisplayRefreshRate = (ushort)((refresNumPerVs > 64) ? 64 : refresNumPerVs);
            }

            // In display-refresh mode the truncated count is capped at 64; otherwise the uncapped
            // value is kept. A raw count of 80.6 returns 64 in that mode and 80 in the other
            // modes.
            if (extendProp.HighGrayIndependentRefresh == (byte)RefreshCountType.eDisplayRefresh)
            {
                refresNumPerVs = (byte)((_refNumPerVs > 64) ? 64 : _refNumPerVs);
            }
            _refNumPerVs = (int)refresNumPerVs;
            return _refNumPerVs;
        }

        /// <summary>
        /// 获取第一个尾时间（M1Trancnt）
        /// </summary>
        public int GetM1TranCntNum()
        {
            // Returns the cached DCLK unit cycle.
            return _dclkUnitCycle;
        }

        /// <summary>
        /// 获取总伽玛值
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ChipDP3153RGBVExtendProperty extendProp)
        {
            // Uses the same available-time term as GetRefNumPerVs. Dividing it by _refNumPerVs
            // means GetRefNumPerVs must already have run.
            int SrX64_DXCycleD2 = 32;
            float f125_T_subDiff_X1000_X175 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - SrX64_DXCycleD2 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            float fSystemClock2 = _dclkUnitCycle + (_m2TranCntNum + 1);
            float fTRANCNTNUM3 = 2 * (_m2TranCntNum + 1);
            // Per refresh: subtract the DCLK plus transition overhead, divide by the scan count,
            // then subtract 2 * (3 + 1) = 8. Converting to DCLK units and removing the blank units
            // gives the usable GCLK units per scan.
            float fTotalGclkNUM = ((f125_T_subDiff_X1000_X175 / _refNumPerVs - fSystemClock2) / _scanCount - fTRANCNTNUM3) / _dclkUnitCycle - _blankUnitNum;
            _totalGclkNumPerScan = (int)fTotalGclkNUM;

            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <returns></returns>
        public float GetBrightEfficiency(ChipDP3153RGBVExtendProperty extendProp)
        {
            //有效时间占比
            float periodPercent = Convert.ToSingle((_fieldPeriod - _fieldWaitTime) / _fieldPeriod);

            //伽玛占比
            float gammaPercent = Convert.ToSingle(4 * ((float)extendProp.LineGraydepth + 1) / Convert.ToSingle(_totalGclkNumPerScan + _blankUnitNum) / (extendProp.GclkFrequencyCoefficient + 1));

            // Multiplies the share of the field left after the wait time by the share of each
            // scan's GCLK units (including blank units) taken by the gray slots.
            float briEffic = (float)(periodPercent * gammaPercent);

            return briEffic;
        }

        /// <summary>
        /// 获取灰度
        /// </summary>
        public byte GetGrayDepth(int maxGammaValue)
        {
            // Maps MaxGammaValue to a bit depth by power-of-two band, so 4095 gives 12 and 4096
            // gives 13. Anything below 2048, including negative values, gives 11. Values above
            // 65536 match no branch and keep the starting value of 12.
            byte grayDepth = 12;

            if (maxGammaValue < 2048)
            {
                grayDepth = 11;
            }
            else if (maxGammaValue >= 2048 && maxGammaValue < 4096)
            {
                grayDepth = 12;
            }
            else if (maxGammaValue >= 4096 && maxGammaValue < 8192)
            {
                grayDepth = 13;
            }
            else if (maxGammaValue >= 8192 && maxGammaValue < 16384)
            {
                grayDepth = 14;
            }
            else if (maxGammaValue >= 16384 && maxGammaValue < 32768)
            {
                grayDepth = 15;
            }
            else if (maxGammaValue >= 32768 && maxGammaValue <= 65536)
            {
                grayDepth = 16;
            }

            return grayDepth;
        }

        /// <summary>
        /// 获取灭灯时间2（M2Trancnt）
        /// </summary>
        public int GetM2TranCntNum()
        {
            int SrX64_DXCycleD2 = 32;
            // Time available before the M2 transitions are taken out. Teff and Tforb need
            // _totalGclkNumPerScan and _refNumPerVs from the earlier steps.
            float Td = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - SrX64_DXCycleD2 * _dclkUnitCycle - _dclkUnitCycle;
            float Teff = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;

            float Tforb = _refNumPerVs * _dclkUnitCycle;
            float Tf6 = (2 * _scanCount + 1) * _refNumPerVs + 3;

            // The time left after the effective display time and one DCLK cycle per refresh is
            // shared among (2 * scanCount + 1) * refreshes + 3 transitions, then reduced by one.
            float Toffeveytime = (Td - Teff - Tforb) / Tf6 - 1;

            return (int)Toffeveytime;
        }

        /// <summary>
        /// 计算移位数据总周期单元数
        /// </summary>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int cabinetNum;
            if (directionType == DataDirectionType.Horizontal) //横向
            {
                // Integer division counts the whole modules along the data direction. For example,
                // a 256-wide cabinet of 64-wide modules gives 4, and 4 * 1024 points gives 4096
                // shift units. A zero module width or height throws DivideByZeroException.
                cabinetNum = cabinetRealWidth / modWidth;
            }
            else //纵向
            {
                cabinetNum = cabinetRealHeight / modHeight;
            }

            return cabinetNum * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // For this chip the out values are zero and the method reports false.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        #endregion
    }
}
