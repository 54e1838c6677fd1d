/*
 * Derives timing figures for a scan board from its properties and field frequency, and writes them
 * back into the same ScanBoardProperty. The public UpdateParameters first finds the shift clock
 * count per sub-field from the module layout and stores the property object. It then calls the
 * private UpdateParameters, which resets the transfer counts, picks the blanking and wait times
 * and runs CaculateAllParameters. That method turns the field period into a clock budget, derives
 * the row count per field, back-calculates the GCLK count per scan and the M2 transfer count, and
 * computes brightness efficiency. The results sit in fields exposed through the interface
 * properties, so those properties mean something only after UpdateParameters has run.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Resources;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

    /// <summary>
    /// Fields keep their values between UpdateParameters calls. When CaculateAllParameters returns
    /// early, the GCLK count, M2 and efficiency from an earlier call remain.
    /// </summary>
    public class ChipICND2165ScannerCapability : IScanBoardNewCapability
    {
        #region  ===============================常量=============================

        /// <summary>
        /// 减数
        /// </summary>
        public const float SUBDIFF = 0.15f;

        /// <summary>
        /// 静态画面强制消影
        /// </summary>
        protected const int BLACKTIME_STATIC = 5;
        #endregion

        #region  ===============================变量=============================

        #region  插入空包使用
        /// <summary>
        /// 子场数据额外参数
        /// </summary>
        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// 场数据额外参数(像素时钟单位)
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 每场的行数
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// 每场的行数
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// 没有除2的行数
        /// </summary>
        private int _realRefNumPerVs;
        #endregion

        /// <summary>
        /// 扫描板属性值
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// DCLK倍数
        /// </summary>
        private byte _dclkUnitCycle;

        /// <summary>
        /// GCLK倍数
        /// </summary>
        private byte _gclkUnitCycle;

        /// <summary>
        /// 扫描行数
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// 一场时间
        /// </summary>
        private float _fieldPeriod;

        /// <summary>
        /// 每子场消隐时间
        /// </summary>
        private int _blackingTime;

        /// <summary>
        ///等待时间 
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 芯片计算实例
        /// </summary>
        private ChipICND2165Caculator _chipCaculator = new ChipICND2165Caculator();

        /// <summary>
        /// 场频
        /// </summary>
        private float _vsFreq = 60f;

        /// <summary>
        /// 每场数据间隔时钟个数
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// 没一行数据之间的间隔
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 一行数据点数
        /// </summary>
        private int _shiftNumPerSubField;

        /// <summary>
        /// 亮度利用效率
        /// </summary>
        private float _brightEfficiency;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2165ScannerCapability()
        {
            // The 0.05 set here is replaced by 0.02 or 0.1 in the private UpdateParameters before
            // any calculation reads it. The unit is the same as _fieldPeriod, which is 1000 /
            // vsFreq.
            _fieldWaitTime = 0.05f;
        }

        #region IScanBoardNewCapability 成员

        /// <summary>
        /// 每帧数据点数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大行数目
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the per-sub-field count, e.g. 4043 gives 4040; a count under 3
                // gives a negative value.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮度利用效率
        /// </summary>
        public float BrightEfficiency
        {
            // Assigned only in the last step of CaculateAllParameters, so it stays 0 until a
            // calculation gets that far.
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            // The minimum-OE members report no minimum, and the three light-time figures below are
            // fixed at 0.
            get { return 0; }
        }

        /// <summary> 
        /// 有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 每场数据的数据个数 
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 灌好k、k+1行消隐数据使用时间
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 灌好每子场前两行数据使用时间
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 灌好数据后需要等待的时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 采样一场的行数 
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 真是的一场行数
        /// </summary>
        public int RealRefNumPerVs
        {
            // The row count per field before rounding in CaculateAllParameters, e.g. 301 here
            // while the rounded RefNumPerVs is 300.
            get { return _realRefNumPerVs; }
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性值</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>是否更新成功</returns> 
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Regular boards derive the shift count from the module layout; irregular boards take
            // ShiftUnitNum as given.
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(moduleProp.ModulePixelCols,
                    moduleProp.ModulePixelRows, moduleProp.TotalPointInTable,
                    moduleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                //4组级联128驱动点数要乘以2
                if (moduleProp.ScreenDriveType == ScreenDriveType.DoubleGroupCascadedBit128)
                {
                    int serialColorNum = moduleProp.SerialColorNum;
                    // With cascaded 128 drive, e.g. 64 shift units and SerialColorNum 3 give 192.
                    _shiftNumPerSubField *= serialColorNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving, e.g. 192 becomes 96 and 65 becomes 32.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be stored before the private overload runs, because that overload reads
            // IsOpenClearBlankLine and ChipPropey through this field.
            _scanBdProperty = scanBdProperty;
            // ScanType's numeric value is used as the scan count and SubFields goes into
            // partNumPerRef. RefNumPerVs and GrayDepth are written back through ref.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // Runs after the private overload, so it reads the RefNumPerVs just copied into the
            // extended chip property.
            scanBdProperty.MaxGammaValue = this.GetMaxGammaValue(scanBdProperty);
            // The ushort cast keeps only the low 16 bits, so a negative GCLK count wraps to a
            // large value.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            // M1 is always 3 here. M2 is either the reset value 3 or the back-calculated value,
            // which is floored at 3.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;

            // Returns true whatever happened in the calculation, including a caught exception.
            return true;
        }

        /// <summary>
        /// 计算每场总行数M等参数
        /// </summary>
        /// <param name="refNumPerVs">每场数据行数</param>
        /// <param name="partNumPerRef">一行数据点数</param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Any exception is caught and ignored. Fields keep whatever had been assigned before
            // it was thrown.
            try
            {
                // Without an extended property of the matching type, a default-constructed one
                // supplies the frequency and register values.
                ChipICND2165RGBVExtendProperty extendProp = new ChipICND2165RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty)
                {
                    extendProp = (ChipICND2165RGBVExtendProperty)_scanBdProperty.ChipPropey;
                }

                float gclkNum = 1;
                // The ratio P / (N * M) of the GCLK frequency settings is used at the end to scale
                // brightness efficiency.
                gclkNum = extendProp.GclkFreqP / (float)(extendProp.GclkFreqN * extendProp.GclkFreqM);
                // The GCLK cycle is forced to the DCLK cycle, replacing the value passed in.
                _gclkUnitCycle = _dclkUnitCycle;
                int dclkNumPerScan = this.GetDcllkNumPerScanRegPart(extendProp); //dclk的数目
                //按行计算场行数M
                float totalUnitNumPerVsByRef = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000); //每场的消影单元个数
                // Subtracts 50 and BLACKTIME_STATIC times the shift count from the budget in DCLK
                // units. For example, at 60 Hz with wait 0.1, DCLK cycle 2 and 64 shift units,
                // 2070833 / 2 - 50 - 320 ≈ 1035047.
                float subUnitNumPerScan = totalUnitNumPerVsByRef / (_dclkUnitCycle) - 50 - BLACKTIME_STATIC * _shiftNumPerSubField; //去掉沿振镜时间没、振镜消低亮度等效时间

                float subUnitNumPerScanBySubField = 0f;
                int _gclkNumPerPartGroup = 0;
                int nWidthTotal = 0;
                int nStartCount = 0;

                _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out _gclkNumPerPartGroup, out nWidthTotal, out nStartCount);

                // For example, 1035047 / (16 * 16) ≈ 4043.15 becomes 4043 for a scan count of 16;
                // Convert.ToInt32 rounds to nearest.
                _totalUnitNumPerSubField = Convert.ToInt32(subUnitNumPerScan / (16 * _scanCount));

                // The budget is taken again from the full clock count, less 30 DCLK cycles and
                // three M2 transfer slots, e.g. 2070833 - 60 - 12 = 2070761 with DCLK cycle 2 and
                // M2 3.
                totalUnitNumPerVsByRef = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle
                    - 3 * (_m2TranCntNum + 1));
                // Per-row cost is DCLKs per scan plus blanking, times scan count and DCLK cycle,
                // e.g. (257 + 3) * 16 * 2 = 8320.
                subUnitNumPerScan = (dclkNumPerScan + _blackingTime) * _scanCount * _dclkUnitCycle;
                // Transfer overhead per row, e.g. 4 * 16 * 2 + 2 + 4 = 134 with M2 3.
                subUnitNumPerScanBySubField = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
                float totalRow = 0;

                // For example, 2070761 / (8320 + 134) ≈ 244.9.
                totalRow = totalUnitNumPerVsByRef / (subUnitNumPerScan + subUnitNumPerScanBySubField);
                // The unrounded count, 244 in the example, feeds the back-calculations below.
                _realRefNumPerVs = (int)totalRow;
                int rowMay = (int)totalRow;
                // Above 128, the count is rounded down to a multiple of the smallest power of two
                // whose quotient fits within 128. For example, 244 gives 122 * 2 = 244 and 301
                // gives 75 * 4 = 300.
                if ((int)totalRow > 128)
                {
                    int k = 1;
                    while (true)
                    {
                        ushort n = (ushort)((int)totalRow / Math.Pow(2, k));
                        if (n <= 128)
                        {
                            rowMay = (int)(n * Math.Pow(2, k));
                            break;
                        }
                        k++;
                    }
                }
                // Negative results become 0, and the rounded count is what the caller receives
                // through refNumPerVs.
                _refNumPerVs = Math.Max(0, rowMay);
                refNumPerVs = _refNumPerVs;
                // With no rows, the GCLK count, M2 and efficiency are left as they were before
                // this call.
                if (_refNumPerVs == 0)
                {
                    return;
                }

                //反算GCLK
                totalUnitNumPerVsByRef = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle
                    - 3 * (_m2TranCntNum + 1));
                subUnitNumPerScan = _dclkUnitCycle + (_m2TranCntNum + 1);
                subUnitNumPerScanBySubField = 2 * (_m2TranCntNum + 1);

                // Divides the budget by the unrounded row count, removes the per-row overhead,
                // splits it across scans, removes transfer overhead, converts to DCLK units and
                // subtracts blanking. For example, ((2070761 / 244 - 6) / 16 - 8) / 2 - 3 ≈
                // 258.02, giving 258.
                _totalGclkUintNumPerScan =
                 (int)(((totalUnitNumPerVsByRef / _realRefNumPerVs - subUnitNumPerScan) / _scanCount - subUnitNumPerScanBySubField) / _dclkUnitCycle - _blackingTime);
                //反算M
                totalUnitNumPerVsByRef = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle);
                subUnitNumPerScan = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _realRefNumPerVs * _scanCount;
                subUnitNumPerScanBySubField = _realRefNumPerVs * _dclkUnitCycle;
                float subUnitNumPerScanByVS = (2 * _scanCount + 1) * _realRefNumPerVs + 3;
                // M2 is back-calculated after the GCLK count, which was derived with M2 at 3. For
                // example, with 258 GCLK units and 244 rows, (2070773 - 2037888 - 488) / 8055 - 1
                // ≈ 3.02, giving 3.
                _m2TranCntNum = (int)((totalUnitNumPerVsByRef - subUnitNumPerScan - subUnitNumPerScanBySubField) / subUnitNumPerScanByVS - 1);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

                //计算亮度及用效率 
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod
                    * (extendProp.GclkNum / (float)(_totalGclkUintNumPerScan + _blackingTime) / gclkNum);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 计算消隐移位数据时钟数
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable">一个像素点数据个数</param>
        /// <param name="directionType">每个像素数据方向</param>
        /// <param name="cabinetRealWidth">
        /// 箱体实际宽度
        /// </param>
        /// <param name="cabinetRealHeight">
        /// 箱体实际高度
        /// </param>
        /// <returns>
        /// 消隐移位数据时钟数
        /// </returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight,
            int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division of the cabinet size by the module size along the data direction,
            // times points per pixel. For example, horizontal 256 / 64 * 16 = 64; a cabinet
            // smaller than one module gives 0.
            return ((directionType == DataDirectionType.Horizontal) ?
                cabinetRealWidth / (modWidth) : cabinetRealHeight / (modHeight)) * modTotalPointInTable;
        }

        /// <summary> 
        /// 获取最大Gamma值
        /// </summary> 
        /// <param name="scanBoardProp">扫面板属性值</param>
        /// <returns>最大Gamma值</returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Without an extended property of the matching type, the result is 65535.
            if (scanBoardProp != null && scanBoardProp.ChipPropey is ChipICND2165RGBVExtendProperty)
            {
                int totalRowByVS = (scanBoardProp.ChipPropey as ChipICND2165RGBVExtendProperty).RefNumPerVs;
                int subDevideGammaClkNumber = (scanBoardProp.ChipPropey as ChipICND2165RGBVExtendProperty).RedProperty.GclkNumber;
                // The maximum is rows times the red GCLK number times 4, and anything above 65535
                // is clamped to 65535.
                int maxValue = totalRowByVS * subDevideGammaClkNumber * 4;
                // For example, 64 rows and GclkNumber 200 give 51200, while 64 and 300 give 76800,
                // which is clamped.
                if (maxValue <= 65535)
                {
                    return maxValue;
                }
                else
                {
                    return 65535;
                }
            }

            return 65535;
        }

        /// <summary>
        /// 扫描一场数据需要的DCLK个数
        /// </summary>
        /// <param name="extendProp">芯片扩展属性值</param>
        /// <returns>个数</returns>
        private int GetDcllkNumPerScanRegPart(ChipICND2165RGBVExtendProperty extendProp)
        {
            // A null extended property, or any exception such as a register array with fewer than
            // ten entries, yields 0.
            if (extendProp != null)
            {
                try
                {
                    float gclkNum = 1;
                    // Four bit fields of the red channel registers are scaled by 2, 4, 2 and 2 and
                    // summed. The sum is divided by this ratio, truncated and incremented by one.
                    gclkNum = extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN);

                    //行消隐寄存器
                    float rowBlankNumAdjustEx = (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[8], 4, 0) * 2);
                    //行消隐寄存器
                    float rowBlankNumAdjust = (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[5], 7, 0) * 4);
                    //显示前消隐
                    float blankMScanPreDclkNum = (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 3, 0) * 2);
                    //显示后消隐
                    float blankMScanPostDclkNum = (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[7], 4, 0) * 2);
                    //Dclk个数
                    return (int)((rowBlankNumAdjustEx + rowBlankNumAdjust + blankMScanPreDclkNum + blankMScanPostDclkNum) / gclkNum) + 1;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK单位周期</param>
        /// <param name="gclkUnitCycle">GCLK单位周期</param>
        /// <param name="scanCnt">扫描行数</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">每子场消隐时间</param>
        /// <param name="partNumPerRef">一行数据点数</param>
        /// <param name="refNumPerVs">一场数据行数</param>
        /// <param name="grayScale">灰度级</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Every input is stored in fields before CaculateAllParameters, which reads only those
            // fields.
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // For example, 60 gives 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            // Both transfer counts restart at 3 on each call, so the row and GCLK formulas use 3
            // rather than the M2 computed last time.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // A scan count of 1 uses the fixed BLACKTIME_STATIC blanking; other counts take
            // BlankUnitNumPerScan.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;

                //静态固定行数
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Clearing blank lines shortens the wait reserved per field to 0.02, which enlarges
            // the clock budget.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // The rounded row count is copied into both the board property and the extended chip
            // property; GetMaxGammaValue later reads the latter.
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            if (_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipICND2165RGBVExtendProperty).RefNumPerVs = (ushort)refNumPerVs;
            }
            // The gray depth returned through grayScale is computed by the calculator from the
            // updated board property.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }
        #endregion
    }
}
