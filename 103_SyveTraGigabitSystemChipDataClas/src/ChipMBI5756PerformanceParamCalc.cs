/*
 * Computes timing counts for a chip from a scan-board property and a field frequency.
 * UpdateCalParameters must run first, because every other calculation reads the fields it caches.
 * Several methods also store results that later ones read. GetRefNumPerVs must come before the
 * GCLK, brightness and M2 methods, GetGclkNumPerScan before GetBrightEfficiency, and
 * GetTotalGclkUnitNumPerScan before GetM2TranCntNum.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5756PerformanceParamCalc : ICommonCaculator
    {
        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        private int _refNumPerVs;
        private int _scanCount;
        private int _shiftUnitNumPerSubField;
        private int _totalGclkUnitNumPerScan;
        private float _fieldWaitTime = 0.1f;
        private readonly int _m2TranCntNum = 3;

        /// <summary>
        /// 更新计算需要参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUnitNum"></param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Field period in milliseconds, so 60 Hz gives 16.667; a vsFreq of 0 gives float
            // infinity rather than an exception.
            _fieldPeriod = 1000f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _ = scanBdProp.GCLKRate;
            _ = scanBdProp.GclkNumPerScan;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _totalGclkUnitNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            // The ScanType enum's numeric value is used directly as the scan-count divisor in the
            // formulas below.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNumPerSubField = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            //根据消隐参数是否置上来判断场等待时间
            if (scanBdProp.IsOpenClearBlankLine)
            {
                // Wait times are in milliseconds to match _fieldPeriod, and the subfield and GCLK
                // formulas subtract them from the period.
                _fieldWaitTime = 0.03f;//30us
            }
            else
            {
                _fieldWaitTime = 0.1f;//100us
            }
        }

        /// <summary>
        /// Scales period minus wait by 125000, removes (44 + shift units) DCLKs, splits the rest
        /// per scan, removes 3 DCLKs, divides by 16, removes one DCLK and converts to DCLK units,
        /// truncating the result. Example: 60 Hz, wait 0.1, shift 64, DCLK 4, scan 32 gives
        /// (2070833 − 432)/32 − 12 = 64688, /16 − 4 = 4039, /4 = 1009.75, which truncates to 1009.
        /// </summary>
        public int GetTotalUnitNumPerSubfield()
        {
            //2.计算a:子场满载时间
            float b = (125 * (_fieldPeriod - _fieldWaitTime)) * 1000f;
            float c = ((32 + _shiftUnitNumPerSubField + 8) * _dclkUnitCycle) + (4 * _dclkUnitCycle);
            float d = 2 * _dclkUnitCycle + _dclkUnitCycle;
            int f = (int)(((((b - c) / _scanCount - d) / 16) - _dclkUnitCycle) / _dclkUnitCycle);
            return f;
        }

        /// <summary>
        /// The base count comes from GrayDepthReg: 0x0D to 0x0F give 32 (64 when DoubleRefresh is
        /// 1), 0x10 gives 64 or 128, and any other value gives 32. With AdvanceFunction set,
        /// RefreshAdaptive is added, then multiplied by NTimesRefreshFun when RefFrameDataMode is
        /// above 0, with NaddScr added in mode 1. For example, 0x10, double, adaptive 2, n 2, mode
        /// 1, NaddScr 3 gives (128+2)×2+3 = 263.
        /// </summary>
        public int GetRefNumPerVs(ChipMBI5756RGBVExtendProperty extendProp)
        {
            byte b = extendProp.GrayDepthReg;
            bool c = extendProp.DoubleRefresh == 1;
            int a = 32;
            switch (b)
            {
                case 0x0D:
                case 0x0E:
                case 0x0F:
                    a = c ? 64 : 32;
                    break;
                case 0x10:
                    a = c ? 128 : 64;
                    break;
                default:
                    a = 32;
                    break;
            }
            if (!extendProp.AdvanceFunction)
            {
                _refNumPerVs = a;//正常计算需要添加参考点
                return _refNumPerVs;
            }
            else
            {
                int RefreshAdaptive = extendProp.RefreshAdaptive;
                if (extendProp.RefFrameDataMode > 0)
                {
                    int nTime = extendProp.NTimesRefreshFun;
                    a = (a + RefreshAdaptive) * nTime;
                    if (extendProp.RefFrameDataMode == 1)
                    {
                        int ScrN = extendProp.NaddScr;
                        a += ScrN;
                    }
                }
                else
                {
                    a += RefreshAdaptive;
                }
                _refNumPerVs = a;
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// With the M2 count fixed at 3, each (count + 1) term is 4. Subtracts the VS-delay
        /// overhead from the scaled period, then divides by references. It removes 2 DCLKs + 4,
        /// divides by scans, removes 8, converts to DCLK units and removes blank units. The
        /// truncated result is cached for GetM2TranCntNum.
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ChipMBI5756RGBVExtendProperty extendProp)
        {
            float d = (125 * (_fieldPeriod - _fieldWaitTime)) * 1000f;
            float e = (6 + GetVsDelay(extendProp) + 2) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);
            float f = 2 * _dclkUnitCycle + _m2TranCntNum + 1;
            float g = 2 * (_m2TranCntNum + 1);
            float j = (((d - e) / _refNumPerVs - f) / _scanCount - g) / _dclkUnitCycle - _blankUnitNum;
            _totalGclkUnitNumPerScan = (int)(j);
            return _totalGclkUnitNumPerScan;
        }

        /// <summary>
        /// Multiplies the product GCLKs per scan × scans × references × DCLK × 8, formed in int
        /// arithmetic, by the reciprocal of the period times one million.
        /// </summary>
        public float GetBrightEfficiency()
        {
            float a = Convert.ToSingle((1 / (_fieldPeriod * 1000000)));
            int b = _refNumPerVs;
            int c = _gclkNumPerScan * _scanCount * b * _dclkUnitCycle * 8;
            return a * c;
        }

        public int GetM2TranCntNum(ChipMBI5756RGBVExtendProperty extendProp)
        {
            // Uses a fixed 0.1 ms wait whatever the blank-line setting, and reads the cached
            // _totalGclkUnitNumPerScan; the result is (A − B − C)/D − 1, truncated toward zero.
            float A = (125 * (_fieldPeriod - 0.1f)) * 1000f - (6 + GetVsDelay(extendProp) + 2) * _dclkUnitCycle;
            float B = (_totalGclkUnitNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;

            float C = _refNumPerVs * _dclkUnitCycle;

            float D = (2 * _scanCount + 1) * _refNumPerVs + 3;
            return (int)((A - B - C) / D - 1);
        }

        public int GetVsDelay(ChipMBI5756RGBVExtendProperty extendProp)
        {
            int f = _blankUnitNum;
            // A zero CoefficientM returns 0, dropping the blank units too. Otherwise blank 2,
            // shadow time 3, G 5, M 2 gives m = 2×5/2 = 5 and (2+5)×4 = 28.
            if (extendProp.CoefficientM == 0) return 0;
            int m = (extendProp.ShadowEliminationTime - 1) * extendProp.G / extendProp.CoefficientM;
            return (f + m) * 4; //返回VsDelay时延点数
        }

        public int GetGclkUnitNumPerScan(ChipMBI5756RGBVExtendProperty extendProp)
        {
            return _refNumPerVs * GetGclkNumPerScan(extendProp);
        }

        public int GetGclkNumPerScan(ChipMBI5756RGBVExtendProperty extendProp)
        {
            int gclkBasic = this.GetGclkNum(extendProp);
            // No zero check here, unlike GetVsDelay, so a CoefficientM of 0 throws
            // DivideByZeroException.
            _gclkNumPerScan = gclkBasic * extendProp.G / extendProp.CoefficientM;
            return _gclkNumPerScan;
        }

        /// <summary>
        /// The base GCLK count halves in double-refresh mode: 0x0D gives 256 or 128, 0x0E gives 512
        /// or 256, 0x0F and 0x10 give 1024 or 512, and other values give 256 in either mode.
        /// </summary>
        private int GetGclkNum(ChipMBI5756RGBVExtendProperty extendProp)
        {
            int gclkNum;
            byte GrayBits = extendProp.GrayDepthReg;
            bool isDoubleMode = extendProp.DoubleRefresh == 1;//默认单轮刷新
            switch (GrayBits)
            {
                case 0x0D:
                    gclkNum = isDoubleMode ? 128 : 256;
                    break;
                case 0x0E:
                    gclkNum = isDoubleMode ? 256 : 512;
                    break;
                case 0x0F:
                case 0x10:
                    gclkNum = isDoubleMode ? 512 : 1024;
                    break;
                default:
                    gclkNum = 256;
                    break;
            }
            return gclkNum;
        }

        /// <summary>
        /// Fills fixed 128 outputs and returns false, and the grayscale lookup below always returns
        /// 0.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 128;
            validGclkNumPerScan = 128;
            brightGclkNumPerScan = 128;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
    }
}
