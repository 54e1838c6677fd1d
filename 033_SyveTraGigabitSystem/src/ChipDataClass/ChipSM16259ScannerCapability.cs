/*
 * Derives the SM16259 scan board's timing from its properties and field rate, and writes the
 * results back onto the ScanBoardProperty. The public UpdateParameters first works out how many
 * shift units one sub-field carries, from module geometry or directly from the board, and stores
 * the board. It then calls the private UpdateParameters, which records the clock cycles and field
 * period, picks blanking and field-wait times, and runs NewCaculateAllParameters. That step takes
 * GCLK table values from ChipSM16259Caculator and computes refreshes per field, GCLK units per
 * scan, GCLKs per refresh and brightness efficiency. The calculator then maps the new refresh
 * count to a gray depth, and all results stay in fields until the next call.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 16259的扫描板能力计算
    /// </summary>
    public class ChipSM16259ScannerCapability : IScanBoardNewCapability
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16259ScannerCapability()
        {
            // This overrides the field initialiser of 0.1. UpdateParameters lowers it again to
            // 0.03 when clear-blank-line is on, and sets it back to 0.05 when it is off.
            _fieldWaitTime = 0.05f;
        }

        #endregion

        #region 成员字段

        /// <summary>
        /// 字段等待时间差值
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 每个场里的消隐时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 每个FIELD中的参考时钟的单元数
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 每个子场的数据单元数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 每个refreshCount的gclk数量，灰度时钟周期数，通过配置寄存器得到
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 一场内refreshCount的数量
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// 点数据发送时钟（dclk）的周期数量
        /// </summary>
        private byte _dclkUnitCycle = 0;

        /// <summary>
        /// 灰度时钟（gclk）的周期数量
        /// </summary>
        private byte _gclkUnitCycle = 0;

        /// <summary>
        /// 扫描路数
        /// </summary>
        private int _scanCount = 0;

        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod = 0;

        /// <summary>
        /// 场频
        /// </summary>
        private float _vsFreq = 60;

        /// <summary>
        /// 每个子场的单元数
        /// </summary>
        private int _shiftNumPerSubField = 0;

        /// <summary>
        /// 亮度效率
        /// </summary>
        private float _brightEfficiency = 0;

        /// <summary>
        /// 每个灰度时钟的消隐时间
        /// </summary>
        private int _blackingTime = 0;

        /// <summary>
        /// 场等待时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Data enable信号切换的消隐延时M1参数，M1的值等于寄存器配置的值
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// Data enable信号切换的消隐延时M2参数，M2的值等于寄存器配置的值
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// SM16259计算库
        /// </summary>
        private ChipSM16259Caculator _chipSM16259Caculator = new ChipSM16259Caculator();

        #endregion

        #region 属性

        /// <summary>
        /// 子场的输出的像素点数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 可以装载的数据的最大像素值
        /// </summary>
        public int MaxLoadedPixels
        {
            // Keeps 3 units in reserve below the sub-field size: a TotalUnitNumPerSubField of 2020
            // allows 2017 pixels. Before the first UpdateParameters the field is 0, so this
            // reports -3.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            // No minimum OE applies to this chip, and MinimumOE reports 0 to match.
            get { return false; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 扫描板扫过一行的灰度时钟数量
        /// </summary>
        public int GclkNumPerRef
        {
            // For multi-scan boards this is refresh count × valid GCLKs per scan; for static
            // boards it is the GCLK cycles in one field. It stays 0 until a calculation yields a
            // non-zero refresh count.
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 场里的行刷新计数周期数量
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 每个字段中的参考时钟的单元数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// LightTimePerSubField
        /// </summary>
        public int LightTimePerSubField
        {
            // This property and the next two return 0 in every case; no calculation in this class
            // sets them.
            get { return 0; }
        }

        /// <summary>
        /// TotalLightCdfResault
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// LightTimeNum2
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 根据扇形板属性更新一些需要计算的参数
        /// </summary>
        /// <param name="scanBdProperty">扇形板属性对象</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>更新成功</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Both scanBdProperty and its StandardLedModuleProp must be non-null; they are
            // dereferenced without checks.
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular) // 如果是非对称的，则不从模组换算
            {
                this._shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                    ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable,
                    ledModuleProp.DataDirectType,
                    scanBdProperty.Width,
                    scanBdProperty.Height);

                ////如果当前接口模式为直通16位，此时输入数据速率为4个芯片370M，芯片内部数据速率为1个370M，所以，直通16位情况下，扇形板激励数据 为常规情况下，数据增加4倍，
                ////因此，此时的_shiftNumPerSubField应该按照数据直通，数据增加四倍的方式进行计算
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.AllThrough16Bit)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    // The shift count is multiplied by the serial colour count, so SerialColorNum
                    // 3 turns 2048 into 6144.
                    this._shiftNumPerSubField = serialColorNum * this._shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving applied after any colour multiplication: 6144 becomes 3072,
                    // and an odd 2049 becomes 1024.
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular boards use the board's own ShiftUnitNum as is, with no colour scaling
                // or halving.
                this._shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            //设置之前暂时存储的GCLK速率
            scanBdProperty.MBI515xDhT = scanBdProperty.GCLKRate;
            // Must be assigned before the private UpdateParameters runs, because that overload and
            // the calculator calls behind it read _scanBdProperty.
            _scanBdProperty = scanBdProperty;
            // RefNumPerVs and GrayDepth are passed by ref, so they are written straight into the
            // board during the call. The gray-depth lookup at the end of the call reads
            // scanBdProperty.RefNumPerVs and therefore sees the newly computed count.
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);

            // The computed GCLK units per scan must fit the ushort range of 0 to 65535 to be
            // stored faithfully.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.DriverFucntion = (byte)DriverFunctionMode.EnableInterDeghostWithSwOffLineShock;

            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // NewCaculateAllParameters has just reset both counts to 3, so both branches write
                // 3; the branches differ only in IsEnableTranCntNum.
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

            return true;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 计算偏移数
        /// </summary>
        /// <param name="modWidth">模组宽</param>
        /// <param name="modHeight">模组高</param>
        /// <param name="modTotalPointInTable">模组表包含的点数</param>
        /// <param name="directionType">方向</param>
        /// <param name="cabinetRealWidth">屏体宽</param>
        /// <param name="cabinetRealHeight">屏体高</param>
        /// <returns>偏移数</returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight,
            int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            int tempModNum = 0;

            // Header2Tail counts modules across the width, and every other direction counts them
            // down the height. Integer division drops partial modules: width 250 with 64-pixel
            // modules gives 3, and 3 × a 512-point table gives 1536. A modWidth or modHeight of 0
            // throws DivideByZeroException.
            if (directionType == DataDirectionType.Header2Tail)
            {
                tempModNum = cabinetRealWidth / modWidth;
            }
            else
            {
                tempModNum = cabinetRealHeight / modHeight;
            }

            return tempModNum * modTotalPointInTable;
        }

        /// <summary>
        /// 更新基本参数
        /// </summary>
        /// <param name="dclkUnitCycle">点数据发送时钟（dclk）的单元周期数量（1代表1个dclk周期，2代表2个dclk周期，依次类推）</param>
        /// <param name="gclkUnitCycle">灰度时钟（gclk）的单元周期数量（1代表1个dclk周期，4代表4个dclk周期，依次类推）</param>
        /// <param name="scanCnt">扫描模式（扫描路数可以叫做扫描模式，1：静态，2：2扫，4：4扫，依次类推）</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">添加黑场时间，扫描路数有效时才能使用，将整场时间分为n份，1代表1个子场单元时间，2代表2个子场单元时间</param>
        /// <param name="partNumPerRef">部分显示数，分部分显示时可用</param>
        /// <param name="refNumPerVs">一场内refreshCount的数量</param>
        /// <param name="grayScale">最大灰度级数</param>
        private void UpdateParameters(byte dclkUnitCycle,
            byte gclkUnitCycle,
            int scanCnt,
            float vsFreq,
            int blackTime,
            int partNumPerRef,
            ref int refNumPerVs,
            ref byte grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // Field period in milliseconds: 60 Hz gives 16.667 ms. A vsFreq of 0 yields an
            // infinite period, and the later Convert.ToInt32 calls then throw OverflowException.
            this._fieldPeriod = 1000 / vsFreq;
            this._vsFreq = vsFreq;

            // Static scan (scanCnt 1) uses the fixed BLACKTIME_STATIC of 5 and one refresh per
            // field. The caller's refNumPerVs is written here because NewCaculateAllParameters
            // sets only the field in this case.
            if (this._scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }

            // The wait time is in milliseconds and is subtracted from the field period in the
            // timing formulas, so the smaller value leaves more time for refreshes.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.05f;
            }
            // Must run before the gray lookup, because it produces the refresh count that the
            // lookup reads through the board.
            NewCaculateAllParameters(this._scanBdProperty.StandardLedModuleProp.DriverChipType, ref refNumPerVs, partNumPerRef);
            grayScale = _chipSM16259Caculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._gclkNumPerRef);
        }

        /// <summary>
        /// 计算各个参数
        /// </summary>
        /// <param name="refNumPerVs">行刷新计数周期的数量</param>
        /// <param name="partNumPerRef">部分显示数，用于后边计算GCLK值</param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            float timePerVSubField = System.Convert.ToSingle(125f * (this._fieldPeriod - this._fieldWaitTime) * 1000f);
            float numerator = timePerVSubField / this._dclkUnitCycle - 8f - 4 * (this._shiftNumPerSubField + 8 + 21);
            int gclkNumPerScan = 0;
            int validGclkNumPerScan = 0;
            int brightGclkNumPerScan = 0;

            //SM16259改
            _chipSM16259Caculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);

            this._totalUnitNumPerSubField = System.Convert.ToInt32(numerator / (16 * this._scanCount));

            if (this._scanCount == 1)
            {
                this._totalUnitNumPerSubField -= (2 * 80);
            }

            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;

            if (this._scanCount == 1)
            {
                this._refNumPerVs = 1;
            }
            else
            {
                // This variant bases the refresh count on a fixed 0.1 ms wait, divided by
                // (gclkNumPerScan + 2 + blanking) × scanCount GCLK cycles, truncated and floored
                // at 0.
                float tempNum1 = 125f * (this._fieldPeriod - 0.1f) * 1000f;
                float tempDenominator2 = this._gclkUnitCycle;
                float tempNum3 = (gclkNumPerScan + 2 + this._blackingTime) * this._scanCount;
                float tempNum2 = tempNum1 / tempDenominator2 / tempNum3;
                this._refNumPerVs = (int)tempNum2;
                this._refNumPerVs = Math.Max(0, this._refNumPerVs);
                refNumPerVs = this._refNumPerVs;
            }

            if (this._refNumPerVs != 0)
            {
                if (this._scanCount == 1)
                {
                    this._totalGclkUintNumPerScan = gclkNumPerScan;
                    // 125 / _gclkUnitCycle is the GCLK rate in MHz. For example, a cycle of 3 gives
                    // 41.67 × 1,000,000 / 60 ≈ 694,444.
                    this._gclkNumPerRef = System.Convert.ToInt32(125.0 / this._gclkUnitCycle * 1000000 / this._vsFreq);
                }
                else
                {
                    float tempNum1 = 125f * (this._fieldPeriod - 0.18f) * 1000f / this._gclkUnitCycle;
                    float tempedNum6 = 16 + 4 * (this._shiftNumPerSubField + 8 + 21);
                    float tempDenominator2 = this._refNumPerVs * this._scanCount;
                    float tempNum3 = this._blackingTime; 
                    this._totalGclkUintNumPerScan = (int)((tempNum1 - tempedNum6) / tempDenominator2 - tempNum3);

                    //分部分时每个Scan Address 装灰度时钟数
                    this._gclkNumPerRef = this._refNumPerVs * validGclkNumPerScan;
                }

                this._brightEfficiency = ((this._fieldPeriod - 0.1f) / this._fieldPeriod)
                    * brightGclkNumPerScan / (this._totalGclkUintNumPerScan + this._blackingTime);
            }
        }

        /// <summary>
        /// Computes every timing result in one pass. It depends on _fieldPeriod, _fieldWaitTime,
        /// both clock cycles, _scanCount, _blackingTime and _shiftNumPerSubField already being set
        /// by the private UpdateParameters. It also needs _scanBdProperty for the GCLK table
        /// lookup.
        /// </summary>
        protected void NewCaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Usable field time in ticks at 125 per microsecond: 60 Hz with a 0.05 ms wait gives
            // (16.667 − 0.05) × 125000 ≈ 2,077,083.
            float timePerVSubField = System.Convert.ToSingle(125f * (this._fieldPeriod - this._fieldWaitTime) * 1000f);
            float numerator = timePerVSubField / this._dclkUnitCycle - 8f - 4 * (this._shiftNumPerSubField + 8 + 21);
            int gclkNumPerScan = 0;
            int validGclkNumPerScan = 0;
            int brightGclkNumPerScan = 0;

            //SM16259改
            _chipSM16259Caculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);

            // Continuing the example with dclkUnitCycle 4, 512 shift units and 16 scans: 2,077,083
            // / 4 − 8 − 4 × 541 ≈ 517,099. Divided by 256 and rounded, that gives 2020 units per
            // sub-field.
            this._totalUnitNumPerSubField = System.Convert.ToInt32(numerator / (16 * this._scanCount));

            if (this._scanCount == 1)
            {
                // Static boards reserve a further 160 units (2 × 80).
                this._totalUnitNumPerSubField -= (2 * 80);
            }

            // M1 and M2 are reset to 3 on every run. This happens before M2 enters the formulas
            // below and before the public UpdateParameters copies them to the board.
            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;

            if (this._scanCount == 1)
            {
                this._refNumPerVs = 1;
            }
            else
            {
                float tempedNum1 = 125f * (this._fieldPeriod - this._fieldWaitTime) * 1000f;
                float tempedNum2 = (9 + _blackingTime + 4 * (_shiftNumPerSubField + 8 + 20)) * _dclkUnitCycle + this._gclkUnitCycle;
                float tempedNum3 = 11 * (_m2TranCntNum + 1) + 11 + 3 * _gclkUnitCycle;
                float tempedNum4 = (gclkNumPerScan + _blackingTime) * this._scanCount * this._gclkUnitCycle;
                float tempedNum5 = 2 * (_m2TranCntNum + 1 + 1) * this._scanCount + (_m2TranCntNum + 1) + 1 + this._gclkUnitCycle;

                // Same example with gclkUnitCycle 3, blanking 2, M2 3 and a 273-clock scan. The
                // numerator is 2,077,083 − 8,687 − 64 = 2,068,332 and the denominator is 13,200 +
                // 168 = 13,368, so truncation gives 154 refreshes per field.
                float tempedCount = (tempedNum1 - tempedNum2 - tempedNum3) / (tempedNum4 + tempedNum5);

                this._refNumPerVs = (int)tempedCount;
                // A negative result, where fixed overheads exceed the field time, is clamped to 0,
                // and the block below is then skipped.
                this._refNumPerVs = Math.Max(0, this._refNumPerVs);
                refNumPerVs = this._refNumPerVs;
            }

            // With zero refreshes the GCLK units, GCLKs per refresh and brightness efficiency keep
            // whatever the previous call left, and the division by _refNumPerVs is never reached.
            if (this._refNumPerVs != 0)
            {
                if (this._scanCount == 1)
                {
                    // Static boards take the table's gclkNumPerScan, overhead clocks included,
                    // directly as units per scan.
                    this._totalGclkUintNumPerScan = gclkNumPerScan;
                    this._gclkNumPerRef = System.Convert.ToInt32(125.0 / this._gclkUnitCycle * 1000000 / this._vsFreq);
                }
                else
                {
                    float tempNum1 = 125f * (this._fieldPeriod - _fieldWaitTime) * 1000f;
                    float tempedNum2 = (29 + 4 * (_shiftNumPerSubField + 8 + 20)) * _dclkUnitCycle + this._gclkUnitCycle;
                    float tempedNum3 = 11 * (_m2TranCntNum + 1) + 11 + 3 * _gclkUnitCycle;
                    float tempedNum4 = _m2TranCntNum + 1 + 1;
                    float tempedNum5 = 2 * (_m2TranCntNum + 1 + 1);
                    float tempNum6 = (tempNum1 - tempedNum2 - tempedNum3) / this._refNumPerVs - tempedNum4;
                    float tempNum7 = tempNum6 / this._scanCount - tempedNum5;
                    // Example continued: (2,077,083 − 8,759 − 64) / 154 − 5 ≈ 13,425.3, then / 16
                    // − 10 ≈ 829.1, then / 3 − 2 ≈ 274.4. Truncation gives 274 GCLK units per
                    // scan.
                    this._totalGclkUintNumPerScan = (int)(tempNum7 / this._gclkUnitCycle - this._blackingTime);

                    //分部分时每个Scan Address 装灰度时钟数
                    this._gclkNumPerRef = this._refNumPerVs * validGclkNumPerScan;
                }

                // Uses the full gclkNumPerScan, overhead clocks included, and a fixed 0.1 ms wait.
                // In the example this gives 16.567 / 16.667 × 273 / (274 + 2) ≈ 0.983.
                this._brightEfficiency = ((this._fieldPeriod - 0.1f) / this._fieldPeriod)
                    * gclkNumPerScan / (this._totalGclkUintNumPerScan + this._blackingTime);
            }
        }
        #endregion
    }
}
