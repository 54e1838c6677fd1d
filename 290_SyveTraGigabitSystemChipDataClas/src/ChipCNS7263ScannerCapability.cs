/*
 * Turns scan-board settings and a frame (VS) frequency into timing figures for the CNS7263 driver
 * chip: refreshes per frame, GCLK units per row, gray depth, brightness efficiency, maximum gamma
 * and loadable pixels. UpdateParameters is the entry point. It computes each figure in a fixed
 * order, caches it in a field for the read-only properties, and writes several of them back onto
 * the passed ScanBoardProperty. Most private helpers start from the same time budget of 125 *
 * (field period in ms - 0.1) * 1000. They subtract fixed shift and transition costs and divide the
 * rest among rows or refreshes. A ChipCNS7263Caculator supplies the shift count and the GCLK part
 * split.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The values read through the properties stay at zero or their field defaults until
    /// UpdateParameters has run.
    /// </summary>
    public class ChipCNS7263ScannerCapability : IScanBoardNewCapability
    {
        protected static readonly int BLACKTIME_STATIC = 5;

        //======================Calculate Value=========================

        public byte GrayDepth
        {
            get { return _grayDepth; }
        }

        public float RefreshRate
        {
            // Computed on each read rather than cached; for example, 100 refreshes per frame at 60
            // Hz gives 6000.
            get { return _refNumPerVs * _vsFreq; }
        }

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        //======================BackUp=========================

        protected int _dclkUnitCycle = 0;
        protected int _gclkUnitCycle = 0;
        protected int _scanCount = 0;
        protected float _fieldPeriod = 0;
        /// <summary>
        /// Stays at 60 until UpdateParameters stores the caller's frequency.
        /// </summary>
        protected float _vsFreq = 60.0F; //扫描板刷新频率
        protected float _usBlackTime = 0; //us消隐时间
        protected byte _grayDepth= 0; //灰度深度
        protected int _shiftNumPerSubField = 0;//单子场Shift数量
        protected int _maxUnitNumPerScan = 0; //单行单元数
        protected int _maxGclkNumPerRef = 0;//单刷新率Hclk脉冲数
        protected float _brightEfficiency = 0.99F; //亮度等级
        /// <summary>
        /// The default of 1024 holds only until the first UpdateParameters call, which sets it to
        /// the per-subfield unit total minus 3.
        /// </summary>
        protected int _maxLoadedPixels = 1024; //最大加载像素点数

        /// <summary>
        /// 清尾灯状态机转换消隐时间
        /// </summary>
        protected int _m1TranCntNum = 3;

        /// <summary>
        /// 主状态机转换消隐时间
        /// </summary>
        protected int _m2TranCntNum = 3;


        //======================For Cnt===============================

        private int _reduceHighGclkNumX = 0;
        private bool _isHasMinimumOE = false;
        private int _minimumOE = 0;
        private int _totalGclkUnitNumPerScan = 0;
        private int _lightTimePerSubField = 0;
        private int _totalLightCdfResault = 0;
        private int _gclkNumPerRef = 0;
        private int _totalUnitNumPerSubField = 0;
        private int _refNumPerVs = 0;

        public bool IsHasMinimumOE
        {
            get { return _isHasMinimumOE; }
        }

        public int MinimumOE
        {
            get { return _minimumOE; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }


        public System.Int32 TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public System.Int32 LightTimePerSubField
        {
            get { return _lightTimePerSubField; }
        }

        public System.Int32 TotalLightCdfResault
        {
            get { return _totalLightCdfResault; }
        }

        public System.Int32 GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public System.Int32 RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public System.Int32 LightTimeNum2
        {
            get { return 0; }
        }

        private ChipCNS7263Caculator ChipCNS7263Caculator
        {
            get { return _ChipCNS7263Caculator; }
        }

       
        private ChipCNS7263Caculator _ChipCNS7263Caculator;
        public ChipCNS7263ScannerCapability()
        {
            // One calculator instance is created per capability object and reused by every
            // UpdateParameters call.
            _ChipCNS7263Caculator = new ChipCNS7263Caculator();
        }

        /// <summary>
        /// Update parameters.
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq )
        {            
            LEDModuleProperty scanSize = scanBdProperty.StandardLedModuleProp;
            // The as cast yields null when ChipPropey is another type. GetRefNumPerVs dereferences
            // extendProperty for every scan type except 1:1, so boards with other scan types need
            // a ChipCNS7263RGBVExtendProperty here.
            ChipCNS7263RGBVExtendProperty extendProperty = scanBdProperty.ChipPropey as ChipCNS7263RGBVExtendProperty;

            this._shiftNumPerSubField = ChipCNS7263Caculator.GetShiftNumPerSubField(scanBdProperty);

            this._reduceHighGclkNumX = scanBdProperty.ReduceHighContrast;
            this._dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            this._gclkUnitCycle = scanBdProperty.GCLKRate;

            this._scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;

            // With clear-blank-line on, the counts sent to the board come from the fields, so a
            // _m2TranCntNum computed at the end of an earlier call takes effect here. With it off,
            // both counts are reset to 3.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // Must come before every helper below, because each derives its time budget from
            // _fieldPeriod; for example, 60 Hz gives 16.667 ms and a budget of 125 * 16.567 * 1000
            // ≈ 2,070,833.
            _fieldPeriod = 1000.0F / vsFreq;
            _vsFreq = vsFreq;
            _totalUnitNumPerSubField = GetTotalUnitNumPerSubField(scanBdProperty);
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;

            // Order matters here. The refresh count must be known before the GCLK count and the
            // gray depth are computed, and it must be written to scanBdProperty before
            // GetMaxGammaValue and GetM2TranCntNum read it from there.
            this._refNumPerVs = GetRefNumPerVs(scanBdProperty, extendProperty);
            scanBdProperty.RefNumPerVs = this._refNumPerVs;

            this._totalGclkUnitNumPerScan = GetTotalGclkUintNumPerScan(scanBdProperty, extendProperty);
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)this._totalGclkUnitNumPerScan;


            this._grayDepth = GetGrayDepth(scanBdProperty, extendProperty);
            scanBdProperty.GrayDepth = this._grayDepth;
            
            // Needs _totalGclkUnitNumPerScan from above as part of its divisor, so it must stay
            // after that step.
            this._brightEfficiency = this.GetBrightEfficiency(scanBdProperty, extendProperty);
            // Reads the M2 count already on scanBdProperty; the new result is only kept in the
            // field and reaches the board on the next call.
            _m2TranCntNum = GetM2TranCntNum(scanBdProperty);

            scanBdProperty.MaxGammaValue = this.GetMaxGammaValue(scanBdProperty);
            // Returns true on every path that completes.
            return true;
        }

        /// <summary>
        /// 获取每行真实Gclk数量
        /// </summary>
        /// <returns></returns>
        private int GetTotalGclkUintNumPerScan(ScanBoardProperty scanBdProperty, ChipCNS7263RGBVExtendProperty extendProperty)
        {
            //Caculate Black time
            float blackTime = Convert.ToSingle(125 * (this._fieldPeriod - 0.1) * 1000);
            // Caculate Shift time
            float shiftTime = 68 * scanBdProperty.DclkUnitCycle;
            // Caculate Transition time
            float tranTime = scanBdProperty.BlankUnitNumPerScan * scanBdProperty.DclkUnitCycle;

            float tranTimeGclk = scanBdProperty.GCLKRate;
            float ddTime = 4 * (scanBdProperty.M2TranCntNum + 1);//4*Dclk Time
            float realRemain = blackTime - shiftTime - tranTimeGclk - ddTime;

            float tranTimeGclkEx = scanBdProperty.GCLKRate + (scanBdProperty.M2TranCntNum + 1);
            // Guards the division by the refresh count below; a 1:1 scan always has 1 refresh,
            // while other scans can come out as 0.
            if (this._refNumPerVs <= 0)
            {
                return 0;
            }
            // The budget left after shift, transition and fixed costs is split first per refresh,
            // then per row.
            float realPointTime = (realRemain / this._refNumPerVs - tranTimeGclkEx) / _scanCount;

            float fixMTTime = 2 * (scanBdProperty.M2TranCntNum + 1);

            // The cast truncates toward zero, and the result goes negative when the per-row time
            // does not cover the fixed cost plus the blank units.
            int GclkNum = (int)((realPointTime - fixMTTime) / scanBdProperty.GCLKRate - scanBdProperty.BlankUnitNumPerScan);
            return GclkNum;
        }

        /// <summary>
        /// 计算灰度深度
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private byte GetGrayDepth(ScanBoardProperty scanBdProperty, ChipCNS7263RGBVExtendProperty extendProperty)
        {
            int grayBase = 128;
                 
            // Also cached in _gclkNumPerRef, so GclkNumPerRef is meaningful only after this has
            // run.
            _gclkNumPerRef = this._refNumPerVs * grayBase;

            // Each threshold doubles the last. For example, 100 refreshes give 12800, which meets
            // 8192 but not 16384, so the depth is 14; 256 or more refreshes give 16.
            if (_gclkNumPerRef >= 32768)
            {
                return 16;
            }
            else if (_gclkNumPerRef >= 16384)
            {
                return 15;
            }
            else if (_gclkNumPerRef >= 8192)
            {
                return 14;
            }
            else if (_gclkNumPerRef >= 4096)
            {
                return 13;
            }
            else if (_gclkNumPerRef >= 2048)
            {
                return 12;
            }

            // Anything under 2048, that is fewer than 16 refreshes and including zero, maps to 11.
            return 11;
        }

        /// <summary>
        /// 获取每子场时间内总移位单元数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        private int GetTotalUnitNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            float blackTime = Convert.ToSingle(125 * (this._fieldPeriod - 0.1) * 1000);

            //trainsTime(Shift7bit+6个固定移位) + 便捷消隐
            float shiftTime = (88 + (scanBdProperty.ShiftUnitNum + (8 + 1)) * 1) * scanBdProperty.ShiftUnitNum + (_m1TranCntNum + 1) * 6;
            //2个shift时间
            float fixMTstTime = (scanBdProperty.DclkUnitCycle + (_m1TranCntNum + 1)) * 1;

            float realRemain = blackTime - shiftTime;

            // The per-row remaining time is divided by 16 before the per-unit transition cost is
            // taken off.
            float realPoint = (realRemain / this._scanCount - fixMTstTime) / 16 - (_m1TranCntNum + 1) * 1;

            // Convert.ToInt32 rounds to nearest with ties to even, unlike the truncating (int)
            // casts used elsewhere in this class.
            int dclkNum = Convert.ToInt32(realPoint / scanBdProperty.DclkUnitCycle);

            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_1_1)
            {
                // A 1:1 scan gets 160 fewer units than the formula gives.
                dclkNum -= 160;
            }
            return dclkNum;
        }

        /// <summary>
        /// 获取刷新率相关
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private int GetRefNumPerVs(ScanBoardProperty scanBdProperty, ChipCNS7263RGBVExtendProperty extendProperty)
        {
            int scanPointNum = 69; //需要考虑重影

            // The per-row GCLK count is written as 69 for every scan type, before the 1:1 early
            // return.
            scanBdProperty.GclkNumPerScan = (UInt16)scanPointNum;

            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_1_1)
            {
                return 1;
            }
            else
            {
                float blackTime = Convert.ToSingle(125 * (this._fieldPeriod - 0.1) * 1000);

                float shiftTime = 68 * scanBdProperty.DclkUnitCycle;

                float tranTime =
                    (scanBdProperty.BlankUnitNumPerScan) * scanBdProperty.GCLKRate;

                float tranTimeGclk = scanBdProperty.GCLKRate;
                float ddTime = 4 * (scanBdProperty.M2TranCntNum + 1);//4*Dclk Time
                float realRemain = blackTime - shiftTime - tranTimeGclk - ddTime;

                float oneDD = 2 * (scanBdProperty.M2TranCntNum + 1);

                float everyPoint = (scanPointNum + scanBdProperty.BlankUnitNumPerScan) * scanBdProperty.GCLKRate +
                    extendProperty.MTTime + oneDD;

                float tranTimeGclkEx = scanBdProperty.GCLKRate + (scanBdProperty.M2TranCntNum + 1);

                // One refresh costs everyPoint for each row plus one transition; dividing the
                // budget by that cost gives how many refreshes fit.
                float realPointTime = realRemain / (everyPoint * _scanCount + tranTimeGclkEx);

                // The result is truncated and clamped, so a budget smaller than one refresh yields
                // 0 rather than a negative count.
                return Math.Max(0, (int)(realPointTime));
            }
        }

        private float GetBrightEfficiency(ScanBoardProperty scanBdProperty, ChipCNS7263RGBVExtendProperty extendProperty)
        {
            int cnsChannelNum, SMT1, MT;
            ChipCNS7263Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out cnsChannelNum, out SMT1, out MT);

            // This is the share of the field period left after the 0.1 ms deducted from every
            // budget; at 60 Hz it is 16.567 / 16.667 ≈ 0.994.
            float portion1 = (float)((this._fieldPeriod - 0.1) / this._fieldPeriod);
            // MT from the calculator is divided by the full units per row (GCLK units plus blank
            // units), and the efficiency is the product of the two shares.
            float portion2 = MT / (float)(this._totalGclkUnitNumPerScan + scanBdProperty.BlankUnitNumPerScan);

            return portion1 * portion2;
        }

        private int GetMaxGammaValue(ScanBoardProperty scanBdProperty)
        {
            // A null property gets the top value 65535.
            if (scanBdProperty == null)
            {
                return 65535;
            }

            int base128 = 128;
            // Uses the same base of 128 per refresh as the gray depth. For example, 100 refreshes
            // give 12799, 600 give 76799 (capped to 65535), and 0 gives -1 (clamped to 0).
            int maxGamma = scanBdProperty.RefNumPerVs * base128 - 1;
            return maxGamma >= 0x10000 ? 65535 : Math.Max(0, maxGamma);
        }

        private int GetM2TranCntNum(ScanBoardProperty scanBdProperty)
        {
            //6*1 shift + 2*trans_time + 4*Gclk Time
            float blackTime = Convert.ToSingle(125 * (this._fieldPeriod - 0.1) * 1000);

            float shiftTime = 68 * scanBdProperty.DclkUnitCycle;

            float tranTime =
                (scanBdProperty.BlankUnitNumPerScan) * scanBdProperty.GCLKRate;

            float tranTimeGclk = scanBdProperty.GCLKRate;
            float ddTime = 4 * (scanBdProperty.M2TranCntNum + 1);
            // Unlike the budgets for the GCLK and refresh counts, this one also subtracts the
            // blank-unit transition time.
            float realRemain = blackTime - shiftTime - tranTimeGclk - tranTime - ddTime;



            // This is the time already taken by every row of every refresh at the computed GCLK
            // count, plus one GCLK per refresh.
            float remTime = ((_totalGclkUnitNumPerScan + scanBdProperty.BlankUnitNumPerScan) * scanBdProperty.GCLKRate)
                             * _scanCount * scanBdProperty.RefNumPerVs + scanBdProperty.GCLKRate * scanBdProperty.RefNumPerVs;

            // The leftover time is divided over 4 slots, plus 2 per row per refresh, plus 1 per
            // refresh, and truncated. The result is negative when the rows already overrun the
            // budget.
            return (int)((realRemain - remTime) / (4 + _scanCount * scanBdProperty.RefNumPerVs * 2 + scanBdProperty.RefNumPerVs));
        }
    }
}
