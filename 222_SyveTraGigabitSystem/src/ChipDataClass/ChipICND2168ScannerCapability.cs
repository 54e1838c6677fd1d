/*
 * Derives ICND2168 scan-board timing figures from a ScanBoardProperty and a refresh rate, and
 * writes several of them back into that property. The public UpdateParameters first works out the
 * shift-address count for one subfield and stores the property in _scanBdProperty. It then calls
 * the private UpdateParameters, which sets clock cycles, field period and wait time before
 * CaculateAllParameters turns them into clock counts, a refresh count, an output-line count, a
 * brightness efficiency and a corrected M2 coefficient. GetRegValue and GetTwoRegValue turn the
 * red channel's register words into clock counts for those formulas. The interface properties read
 * the cached fields, so they hold meaningful values only after an update.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Resource;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2168扫描板新参数标准属性接口类
    /// </summary>
    public class ChipICND2168ScannerCapability : IScanBoardNewCapability
    {
        #region 成员变量
        public const float SUBDIFF = 0.15f;
        // static 模式blanking固定时间
        protected const int BLACKTIME_STATIC = 5;
        // FPGA每个子场总共的像素时钟数
        protected int _totalUnitNumPerSubField;
        // 总输出行数
        protected int _totalGclkUintNumPerScan;
        // 端口选通个数，即一个行选通脉冲周期内，打开端口的个数
        protected int _gclkNumPerRef;
        // 每帧的行选通脉冲数
        protected int _refNumPerVs;
        // 芯片实际设置的行选通脉冲数
        private int _realRefNumPerVs;
        // 普通的扫描板属性
        private ScanBoardProperty _scanBdProperty;
        // 计算所有参数需要
        private ChipICND2168Caculator _chipCaculator = new ChipICND2168Caculator();
        // 芯片工作时对应的刷新率值
        private float _vsFreq = 60;
        // 每刷新周期内pad配置时间系数，标准为8
        private int _m1TranCntNum = 7;
        // 选通段初始配置时间系数，标准为4
        private int _m2TranCntNum = 3;
        // 像素时钟的频率单相周期，单位ns
        private byte _dclkUnitCycle;
        // 行选通脉冲周期，单位ns
        private byte _gclkUnitCycle;
        //    扫描方式的色数
        private int _scanCount;
        // 一个场周期的时间，单位ms     
        private float _fieldPeriod;
        // 一帧地址数
        private int _shiftNumPerSubField;
        // 30周期亮度效率
        private float _brightEfficiency;
        // 每帧显示前的消隐时间
        private float _fieldWaitTime = 0.1f;
        // blanking时间，单位微秒
        private int _blackingTime;
        #endregion
        public ChipICND2168ScannerCapability()
        {
            // This wait time lasts only until the private UpdateParameters replaces it with 0.02
            // ms or 0.1 ms on every update.
            _fieldWaitTime = 0.05f;
        }
        #region IScanBoardNewCapability 成员

        /// <summary>
        /// 每个子场总共的像素时钟数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        /// <summary>
        /// 子场最大可加载的像素数量
        /// </summary>
        public int MaxLoadedPixels
        {
            // Keeps a margin of three clocks: a subfield total of 1000 allows 997 pixels, and
            // before any update the total is 0, so this returns -3.
            get { return _totalUnitNumPerSubField - 3; }
        }
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        /// <summary>
        /// 最小消影，暂时不需要
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        /// <summary>
        /// 是否有最小消影，暂时不需要
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 总输出行数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }
        /// <summary>
        /// This chip reports 0 here, as it also does for LightTimeNum2 and TotalLightCdfResault
        /// below.
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }
        #region BrowseAll专用
        public int LightTimeNum2
        {
            get { return 0; }
        }
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        #endregion
        /// <summary>
        /// 端口选通个数，即一个行选通脉冲周期内，打开端口的个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        /// <summary>
        /// 芯片实际设置的行选通脉冲数
        /// </summary>
        public int RealRefNumPerVs
        {
            // Truncated refresh count from the last CaculateAllParameters run; the same number
            // goes to _refNumPerVs and to the board's RefNumPerVs.
            get { return _realRefNumPerVs; }
        }

        /// <summary>
        /// 更新部分扫描板参数
        /// </summary>
        /// <param name="scanBdProperty">普通的扫描板属性</param>
        /// <param name="vsFreq">芯片工作时对应的刷新率值</param>
        /// <returns>是否需要更新一些参数重新设置</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Irregular boards supply the shift-address count directly; otherwise it comes from
            // module geometry and is then scaled.
            if (scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            else
            {
                LEDModuleProperty ledModulesProperty = scanBdProperty.StandardLedModuleProp;

                _shiftNumPerSubField = CaculateShiftUnitNum(
                    ledModulesProperty.ModulePixelCols,
                    ledModulesProperty.ModulePixelRows,
                    ledModulesProperty.TotalPointInTable,
                    ledModulesProperty.DataDirectType,
                    scanBdProperty.Width,
                    scanBdProperty.Height);


                //串扫数据方式，需将地址数*串口扫描的同色数
                if (ledModulesProperty.ScreenDriveType == ScreenDriveType.Scan164SerialSupplyMode)
                {
                    int serialColorNum = ledModulesProperty.SerialColorNum;
                    // For example, 4096 addresses with 3 serial colours become 12288.
                    _shiftNumPerSubField *= serialColorNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving: 12288 becomes 6144, and an odd count such as 4097 becomes
                    // 2048.
                    _shiftNumPerSubField /= 2;
                }
            }

            // This must be stored before the next call, because the private UpdateParameters and
            // CaculateAllParameters read board settings through this field. RefNumPerVs and
            // GrayDepth are passed by ref, so the call writes the new refresh count and grey depth
            // straight into the board property.
            _scanBdProperty = scanBdProperty;

            // 设置参数值
            UpdateParameters(
                scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);


            // Runs after the update, so it reads the refresh count that was just written to
            // RefNumPerVs.
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            
            // The UInt16 cast keeps only the low 16 bits of the computed line count.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)TotalGclkUnitNumPerScan;

            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // Set on every update; the method also returns true in every case.
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }
        #endregion
        /// <summary>
        /// 计算全部参数列表
        /// </summary>
        /// <param name="refNumPerVs">输出行选通脉冲数</param>
        /// <param name="partNumPerRef">端口选通个数</param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // If the board's chip property is missing or of another type, a default extended
            // property is used, and the register-derived terms come from it. Any exception is
            // swallowed, so fields computed before the failing step keep their new values and the
            // rest keep their old ones.
            try
            {
                ChipICND2168RGBVExtendProperty extendProp = new ChipICND2168RGBVExtendProperty();
                if (null != _scanBdProperty.ChipPropey && _scanBdProperty.ChipPropey is ChipICND2168RGBVExtendProperty)
                {
                    extendProp = (ChipICND2168RGBVExtendProperty)(_scanBdProperty.ChipPropey);
                }

                //计算实际Refresh次数和亮度效率
                float allTime = Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000
                   - (5 * (_shiftNumPerSubField + 8) + 20 + 9) * ((float)_dclkUnitCycle) - 20 * ((float)_dclkUnitCycle) - 8 * (_m1TranCntNum + 1));

                // The budget above is 125 × (field period − wait time) × 1000 minus fixed clock
                // overheads. At 60 Hz with a 0.1 ms wait, it starts from 125 × 16.567 × 1000 ≈
                // 2,070,833 before those deductions.
                float numer2 = (float)_dclkUnitCycle + (_m1TranCntNum + 1);

                // For each colour pass, numer2 is subtracted, the result is divided by 16, the M1
                // term is subtracted, and the result is divided by one pixel-clock cycle.
                // Convert.ToInt32 rounds to the nearest integer. A zero _dclkUnitCycle or
                // _scanCount gives an infinite or NaN value, which makes Convert throw into the
                // catch below.
                _totalUnitNumPerSubField = System.Convert.ToInt32(((allTime / _scanCount - numer2) / 16.0f - (_m1TranCntNum + 1)) / _dclkUnitCycle);

                // The register-derived line time is written to the board before the refresh count
                // is worked out, and it is read again in the formulas below.
                _scanBdProperty.GclkNumPerScan = (UInt16)GetRegValue(extendProp);
 
                // In this budget, blanking is charged once per scan, while the per-refresh cost in
                // numer2 charges it twice.
                allTime = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000
                   - _scanBdProperty.BlankUnitNumPerScan * _gclkUnitCycle - 9 * ((float)_dclkUnitCycle) - _dclkUnitCycle - 2 * (_m2TranCntNum + 1) - (_m1TranCntNum + 1);

                //FPGA每个Refresh总共的像素时钟数

                numer2 = (GetRegValue(extendProp) + _scanBdProperty.BlankUnitNumPerScan * 2) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1);

                float temp1 = _gclkUnitCycle + (_m2TranCntNum + 1);

                float temp3 = allTime / (numer2 * _scanCount + temp1);
                // The cast truncates, so a quotient of 23.9 yields 23 refreshes per frame.
                _realRefNumPerVs = (int)temp3;

                _refNumPerVs = _realRefNumPerVs;

                // This overwrites the caller's ref value, so the 1 that the static-drive branch
                // assigned beforehand is replaced here.
                refNumPerVs = _refNumPerVs;


                //计算总输出行数

                allTime = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000
                   - _scanBdProperty.BlankUnitNumPerScan * 2 * _gclkUnitCycle - 9 * ((float)_dclkUnitCycle) - _dclkUnitCycle - 3 * (_m1TranCntNum + 1);

                numer2 = _gclkUnitCycle + (_m2TranCntNum + 1);

                temp1 = 2 * (_m2TranCntNum + 1);

                // The frame budget is divided across refreshes and then across colour passes. The
                // M2 terms are subtracted, the result is converted to GCLK cycles, and the doubled
                // blanking count is removed, truncating toward zero. The efficiency computed next
                // uses a fixed 0.1 ms wait rather than _fieldWaitTime, and divides GetTwoRegValue
                // by half of GetRegValue plus the blanking count.
                _totalGclkUintNumPerScan = (int)(((allTime / refNumPerVs - numer2) / _scanCount - temp1) / _gclkUnitCycle - _scanBdProperty.BlankUnitNumPerScan * 2);

                //计算30周期亮度效率

                _brightEfficiency = System.Convert.ToSingle((_fieldPeriod - 0.1) / _fieldPeriod * GetTwoRegValue(extendProp) / (GetRegValue(extendProp) / 2 + _scanBdProperty.BlankUnitNumPerScan));

                //修正选通段初始配置时间系数
                allTime = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000
                   - _scanBdProperty.BlankUnitNumPerScan * 2 * _gclkUnitCycle - 9 * ((float)_dclkUnitCycle) - _dclkUnitCycle - 3 * (_m1TranCntNum + 1);

                // The time that lines and blanking use over all refreshes and passes is taken from
                // the budget. The rest is shared over (2 × scanCount + 1) × refreshes slots.
                numer2 = (_totalGclkUintNumPerScan + _scanBdProperty.BlankUnitNumPerScan * 2) * _gclkUnitCycle * _refNumPerVs * _scanCount;

                temp1 = _gclkUnitCycle * _refNumPerVs;

                float temp2 = (2 * _scanCount + 1) * _refNumPerVs;

                // The truncated result replaces the 3 set by the private UpdateParameters, and
                // this is what the public UpdateParameters writes to M2TranCntNum.
                _m2TranCntNum = (int)((allTime - numer2 - temp1) / temp2 - 1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 计算一个子场地址数,主要用于行扫和列扫
        /// </summary>
        /// <param name="modWidth">模组宽</param>
        /// <param name="modHeight">模组高</param>
        /// <param name="modTotalPointInTable">模组尺寸点表里的点数</param>
        /// <param name="directionType">数据方向</param>
        /// <param name="cabinetRealWidth">箱体实际宽度</param>
        /// <param name="cabinetRealHeight">箱体实际高度</param>
        /// <returns>移位地址个数</returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Counts modules along the data direction by integer division, then multiplies by the
            // points per module table. For example, LineData with a cabinet width of 256 and a
            // module width of 64 gives 4 × 1024 = 4096 for a 1024-point table. Partial modules are
            // dropped, and a zero module size throws DivideByZeroException.
            return (
                (
                    (directionType == DataDirectionType.LineData) ?
            (cabinetRealWidth / modWidth) :
            (cabinetRealHeight / modHeight))
            * modTotalPointInTable);

        }
        /// <summary>
        /// 获取最大亮度
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (null != scanBoardProp)
            {
                if (scanBoardProp.ChipPropey is ChipICND2168RGBVExtendProperty)
                {
                    int refNumPerVs = scanBoardProp.RefNumPerVs;
                    // For example, a GclkNumber of 32 gives 128 per refresh, and 20 refreshes give
                    // a maximum of 2560.
                    int gclkNumPerRef = (scanBoardProp.ChipPropey as ChipICND2168RGBVExtendProperty).RedProperty.GclkNumber * 4;

                    return refNumPerVs * gclkNumPerRef;
                }
            }
            // 65535 is the full 16-bit range, returned when there is no board or chip property of
            // this chip.
            return 65535;
        }
        /// <summary>
        /// 计算一行数据输出的时间
        /// </summary>
        private int GetRegValue(ChipICND2168RGBVExtendProperty extendProp)
        {
            float upd;
            int g1, g2, g3, g34, g4;
            if (null != extendProp)
            {
                try
                {
                    // upd is P / (M × N) as a float. The summed clock count is doubled and divided
                    // by it, so with a ratio of 0.5, 100 clocks become 400.
                    upd = (extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN));//第二刷IC时钟 / IC像素时钟
                    int gn = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[8], 4, 0) * 2;
                    g1 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[5], 7, 0) * 4;          //T1-时钟个数
                    g2 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 5, 4);                      //T2-时钟个数
                    g3 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 3, 0) * 4;          //T3-时钟个数
                    g4 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[7], 4, 0) * 2;;     //Pwth-时钟个数
                    // Sums five register fields; every field is scaled by 2 or 4 except g2. A
                    // RegValue array too short for index 9 throws, and the catch returns 0.
                    g34 = gn + g1 + g2 + g3 + g4;
                    int result = (int)(g34 * 2 / upd);
                    return result;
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
        /// Uses only the T1 and T2 fields and does not double them before dividing by upd. With upd
        /// 0.5, g1 = 40 and g2 = 2, it returns 84; a null property or any exception gives 0.
        /// </summary>
        private int GetTwoRegValue(ChipICND2168RGBVExtendProperty extendProp)
        {
            float upd;
            int g1;
            ushort g2;
            if (null != extendProp)
            {
                try
                {
                    upd = (extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN));//第二刷IC时钟 / IC像素时钟
                    g1 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[5], 7, 0) * 4; //T1-时钟个数
                    g2 = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 5, 4);                   //T2-时钟个数
                    int result = (int)((g1 + g2) / upd);
                    return result;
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
        /// <param name="dclkUnitCycle">像素时钟一个周期时间</param>
        /// <param name="gclkUnitCycle">行选通脉冲一个周期时间</param>
        /// <param name="scanCnt">扫描模式对应的色数</param>
        /// <param name="vsFreq">垂直刷新频率</param>
        /// <param name="blackTime">黑场时间</param>
        /// <param name="partNumPerRef">端口选通个数</param>
        /// <param name="refNumPerVs">当前帧率行选通脉冲 out</param>
        /// <param name="grayScale">灰度位数 out</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
           int scanCnt, float vsFreq, int blackTime,
           int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Caches the board timings and derives the field period in ms (60 Hz gives 16.667 ms).
            // It then chooses the blanking and wait times, runs CaculateAllParameters and pushes
            // the refresh count back to the board.
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // M1 is reset to the pixel-clock byte and M2 to 3 on every update, so the M2
            // correction from a previous run never feeds into the next one.
            _m1TranCntNum = _dclkUnitCycle;
            _m2TranCntNum = 3;

            // A scan count of 1 selects the fixed BLACKTIME_STATIC blanking and a single refresh.
            // CaculateAllParameters later replaces that refresh count with its own result.
            if (_scanCount == 1)
            {
                //静态驱动亮度较强需要插黑
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                //動態驅動插黑
                _blackingTime = blackTime;
            }
            // The wait subtracted from each field budget is 0.02 ms with clear-blank-line on and
            // 0.1 ms otherwise.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // The board gets the truncated count, and the extended property receives it cast to
            // ushort.
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            if (_scanBdProperty.ChipPropey is ChipICND2168RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipICND2168RGBVExtendProperty).RefNumPerVs = (ushort)refNumPerVs;
            }
            // 通过端口数计算出灰度值值
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

    }
}
