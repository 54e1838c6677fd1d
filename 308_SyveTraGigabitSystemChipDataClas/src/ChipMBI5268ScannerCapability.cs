/*
 * Refresh and timing calculator for scan boards that drive MBI5268 chips. The public
 * UpdateParameters takes a scan board property and a field frequency. It works out the shift
 * clocks per sub-field, copies the RGBV chip property into its own copy, and picks a field wait
 * time. The private overload then derives units per sub-field, the break-up count, GCLKs per scan,
 * brightness efficiency, real GCLKs and the M2 transition count, and the results go back onto the
 * scan board property. All steps share state through instance fields, so they depend on the order
 * set out in the public method.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipMBI5268的刷新率计算方法
    /// 没有SUBFIELD_03这种情况
    /// </summary>
    public class ChipMBI5268ScannerCapability : IScanBoardNewCapability
    {

        #region const

        //占空比计算中的最大系数，数据手册的公式为60/FS（行场频率）*16(每扫占空比系数最大值)(为Clk计数)
        public static float SUBDIFF = 0.150f;
        /// <summary>
        /// Blanking time used instead of the board's own value when the module has a single scan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        #endregion

        #region private variables

        protected int _totalUnitNumPerSubField = 0; //每扫单元数
        protected int _gclkNumPerRef = 0; //每Ref刷新点数
        protected int _refNumPerVs = 0;  //Ref数量
        protected int _totalGclkUintNumPerScan = 0; //每扫GCLK数
        private byte _dclkUnitCycle = 0;//DCLK周期数
        private byte _gclkUnitCycle = 0;//GCLK周期数
        private int _scanCount = 0; //扫数
        private float _fieldPeriod = 0;//场周期
        private float _vsFreq = 60;//场频
        private int _shiftNumPerSubField = 0;//每扫移位数
        private int _realTotalGclkUnitNumPerScan = 0;//实际有效刷新点数
        private float _brightEfficiency = 0;//亮度效率
        private int _blackingTime = 0; //全黑增加时间
        private int _tempTotalGclkUintNumPerScan = 0; //调整扫描类型之前的总时钟（没有考虑全黑）
        private float _fieldWaitTime = 0.10f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;
        private ChipMBI5268Caculator _chipCaculator = new ChipMBI5268Caculator();
        private ChipMBI5268RGBVExtendProperty _extendProperty = new ChipMBI5268RGBVExtendProperty();

        #endregion

        #region automatic properties

        /// <summary>
        /// 每扫的单元数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 最大加载单元数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units below the per-sub-field unit count.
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
        /// 芯片是否有最小Blanking功能
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小Blanking
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }


        /// <summary>
        /// 每Ref刷新点数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// Ref数量
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }


        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        public int RealTotalGclkUnitNumPerScan
        {
            get
            {
                return _realTotalGclkUnitNumPerScan;
            }
        }
        public int TempTotalGclkUnitNumPerScan
        {
            get { return _tempTotalGclkUintNumPerScan; }
        }
        #endregion

        #region methods


        /// <summary>
        /// 参数更新，和更新到属性所对应的结构体中
        /// 因为相同的驱动部件，不同的扫描板类型的计算公式不同，所以应该保证本函数的接口不变，而内部实现不通过公式实现。
        /// 动态效率不变！
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <returns>相关参数（这里我们不需要，给一个默认值）</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Regular boards derive the shift count from module and cabinet sizes; irregular
            // boards use the count already stored on the property.
            LEDModuleProperty OneModule = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(OneModule.ModulePixelCols, OneModule.ModulePixelRows, OneModule.TotalPointInTable, OneModule.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (OneModule.ScreenDriveType == ScreenDriveType.Static_595_I)
                {
                    int serialcolornum = OneModule.SerialColorNum;
                    // Static 595 modules shift every serial colour in sequence, so the count is
                    // multiplied by SerialColorNum.
                    _shiftNumPerSubField = serialcolornum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output splits the shift across two halves, so each half needs
                    // half the clocks; integer division drops an odd remainder.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }


            // Must be set before the private overload runs, because GetToalUnitShiftNumPerSubField
            // and GetBreakUpNumber read this field.
            _scanBdProperty = scanBdProperty;
            // If the chip property is not the RGBV type, _extendProperty keeps whatever it held
            // before, and the efficiency formula uses those values.
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipMBI5268RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5268RGBVExtendProperty).CopyTo(_extendProperty);
            }
            // Opening the clear-blank-line option shortens the reserved wait from 0.1 to 0.03,
            // which leaves more of the field for units per sub-field and M2 transitions.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            // The RefNumPerVs and GCLKRate fields are passed by ref and overwritten. GCLKRate is
            // also passed by value first, so the overload sees its old value as gclkUnitCycle.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GCLKRate);

            //参考值
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // Cast to ushort, so a per-scan GCLK count above 65535 or below zero wraps.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        #endregion

        #region private methods


        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte gclkRate)
        {
            // The field period is in milliseconds; 60 gives about 16.667.
            _fieldPeriod = 1000 / vsFreq; //算出场周期
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;
            // A single-scan module uses the fixed blanking of 5 and starts with one ref. The ref
            // count is replaced below by the break-up number in either case.
            if (_scanCount == 1)
            {
                _blackingTime = ChipMBI5268ScannerCapability.BLACKTIME_STATIC;
                _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // This step also resets _gclkUnitCycle and both transition counts.
            _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();//确定每扫单元数

            int breakUpNum = 0;
            int gclkNumPerScan = 0;
            _chipCaculator.GetBreakUpNumber(_scanBdProperty, out breakUpNum, out gclkNumPerScan);
            // The break-up count from GetBreakUpNumber becomes the ref count both here and on the
            // scan board through the ref parameter.
            refNumPerVs = _refNumPerVs = breakUpNum;
            _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
            // Example with 60 Hz, a shift of 256, blanking 5, DCLK cycle 4, 64 refs and 16 scans.
            // The field total is 125 × 16.567 × 1000 − (264 × 3 + 5 + 10) × 4 − 24 ≈ 2,067,581.
            // Per scan this gives ((2,067,581 / 64 − 8) / 16 − 8) / 4 ≈ 502, and 497 after the
            // blanking is removed.
            float FieldTotalTime = 125 * (_fieldPeriod - 0.1f) * 1000 - ((_shiftNumPerSubField + 8) * 3 + _blackingTime + 9 + 1) * _dclkUnitCycle - 24;
            _tempTotalGclkUintNumPerScan = (int)(((FieldTotalTime / _refNumPerVs - _dclkUnitCycle - 4) / _scanCount - 8) / _dclkUnitCycle);//每扫GCLK数
            _totalGclkUintNumPerScan = _tempTotalGclkUintNumPerScan - _blackingTime;
            // The value written back as the board's GCLK rate is the DCLK cycle.
            gclkRate = _dclkUnitCycle;
            //效率计算
            FieldTotalTime = gclkNumPerScan * (float)(_extendProperty.N * _extendProperty.Div * _extendProperty.RedProperty.G) / _extendProperty.M * 2;//时钟必应时间；
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * FieldTotalTime / (_totalGclkUintNumPerScan + _blackingTime);

            _realTotalGclkUnitNumPerScan = GetRealTotalGclkNumPerScan(_scanBdProperty);

            // This recomputes the field budget with the selected wait time and no trailing 24.
            // Whatever is left after the lit scans and ref overhead, divided by the per-transition
            // cost, gives M2.
            FieldTotalTime = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - ((_shiftNumPerSubField + 8) * 3 + _blackingTime + 9 + 1) * _dclkUnitCycle;
            float calc1 = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            float calc2 = _dclkUnitCycle * _refNumPerVs;
            float calc3 = 6 + (2 * _scanCount + 1) * _refNumPerVs;
            _m2TranCntNum = (int)((FieldTotalTime - calc1 - calc2) / calc3 - 1);

            // M2 is clamped to the range 3 to 64.
            if (_m2TranCntNum < 3)
            {
                _m2TranCntNum = 3;
            }
            if (_m2TranCntNum > 64)
            {
                _m2TranCntNum = 64;
            }
        }




        /// <summary>
        /// 确定每扫单元数
        /// </summary>
        /// <returns></returns>
        private int GetToalUnitShiftNumPerSubField()
        {
            // M1 is fixed at 3 here and enters both overhead terms below.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _gclkUnitCycle = (byte)GetGclkRate(_scanBdProperty);

            // Example with 60 Hz, wait 0.1, DCLK cycle 4, shift 256 and 16 scans. The budget is
            // about 2,070,833 − 70,000 = 2,000,833, calc1 = 1997 × 4 + 4 + 64 + 16 = 8072 and
            // calc2 = 9. The result is (((2,000,833 − 8072) / 16 − 9) / 16 − 5) / 4 ≈ 1944.
            float fieldTotalTime = Convert.ToSingle((125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 70000));   //每场最大时钟数
            float calc1 =  (9+(20+_shiftNumPerSubField+8)*7)* _dclkUnitCycle  + _dclkUnitCycle + 16 * (_m1TranCntNum + 1) + 16;//为偶数的原因多加1
            float calc2 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;
            int totalUnitNumPerSubField = (int)((((fieldTotalTime - calc1) / _scanCount - calc2) / 16 - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                // Single-scan boards lose a further 160 units.
                totalUnitNumPerSubField -= 160;  //1扫1211A 多预留160个单位时钟 便于处理余数
            }
            return totalUnitNumPerSubField;
        }

        //计算实际刷新点数
        private int GetRealTotalGclkNumPerScan(ScanBoardProperty scanBoardProp)
        {
            // Any exception in the calculation, including a chip property that is not the RGBV
            // type, yields 0.
            if (scanBoardProp == null)
            {
                return 0;
            }
            try
            {
                ChipMBI5268RGBVExtendProperty reg = scanBoardProp.ChipPropey as ChipMBI5268RGBVExtendProperty;


                int grayLevel = 0;
                int gclkNUmPerScan = 0;
                _chipCaculator.GetBreakUpNumber(scanBoardProp, out grayLevel, out gclkNUmPerScan);

                // The real GCLK count is compensation time, gradient-transition time, GCLKs per
                // scan, the low five bits of the red register word 7, and 7, all divided by M / (N
                // × Div × G) and doubled. The result is truncated to int.
                int gclk = (int)(((reg.CompsentionTime + reg.GradientTransitionOptimizationTime + gclkNUmPerScan + UShortOperation.GetBitsValue(reg.RedProperty.RegisterArray[7], 4, 0) + 7) / (reg.M * 1.0f / (reg.N * reg.Div * reg.RedProperty.G))) * 2.0F);
                return gclk;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 计算GCLK倍频数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性类</param>
        /// <returns></returns>
        private int GetGclkRate(ScanBoardProperty scanBoardProp)
        {
            try
            {
                if (scanBoardProp == null)
                {
                    return 0;
                }
                ChipMBI5268RGBVExtendProperty reg = scanBoardProp.ChipPropey as ChipMBI5268RGBVExtendProperty;
                // DCLK cycles × M / (N × Div × G), truncated. Div comes from the copied
                // _extendProperty, while M, N and G come from the board's own chip property.
                int gclkRate = (int)((scanBoardProp.DclkUnitCycle * reg.M * 1.0f) / (reg.N * _extendProperty.Div * reg.RedProperty.G));
                return gclkRate;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 计算亮度效率
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <returns></returns>
        private float GetBrightEfficiency(ScanBoardProperty scanBoardProp)
        {
            int grayLevel = 0;
            int gclkNumPerScan = 0;
            ChipMBI5268RGBVExtendProperty ext = scanBoardProp.ChipPropey as ChipMBI5268RGBVExtendProperty;
            _chipCaculator.GetBreakUpNumber(scanBoardProp, out grayLevel, out gclkNumPerScan);
            // Derives DCLK and GCLK frequencies and an ICE time. Only the scaled GCLK time then
            // feeds the efficiency, with the same shape as the formula in UpdateParameters.
            float icClk = 125 / (scanBoardProp.DclkUnitCycle * 2.0f);//子场DCLK频率
            float icGCLK = icClk * ext.M / (ext.N * ext.Div);//子场GCLK频率
            float iceTime = (ext.CompsentionTime / icGCLK) * 1000 / 80.0f;//ICE时间

            float iceTimeAdd = gclkNumPerScan / (ext.M * 1.0f / (ext.N * ext.Div)) * 2.0f;
            float Efficiency = ((_fieldPeriod - 0.1F) / _fieldPeriod) * iceTimeAdd / (_totalGclkUintNumPerScan + _blackingTime);//亮度效率

            return Efficiency;
        }

        /// <summary>
        /// 计算RefNumPerVs
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <returns></returns>
        private int GetRefNumPerVs(ScanBoardProperty scanBoardProp)
        {
            int grayLevel = 0;
            int gclkNumPerScan = 0;
            // Returns the break-up count that GetBreakUpNumber gives for the board's gray depth
            // and sub-fields.
            _chipCaculator.GetBreakUpNumber(scanBoardProp, out grayLevel, out gclkNumPerScan);
            return grayLevel;
        }

        /// <summary>
        /// 计算GclkNumPerScan
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <returns></returns>
        private ushort GetGclkNumPerScan(ScanBoardProperty scanBoardProp)
        {
            int grayLevel = 0;
            int gclkNumPerScan = 0;
            _chipCaculator.GetBreakUpNumber(scanBoardProp, out grayLevel, out gclkNumPerScan);
            return (ushort)gclkNumPerScan;
        }

        /// <summary>
        /// 计算每扫GCLK数
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性类</param>
        /// <returns></returns>
        private int GetTotalGclkNumPerScan(ScanBoardProperty scanBoardProp)
        {
            int totalGclkNumPerScan = 0;
            // Same per-scan formula as the one in UpdateParameters, without the blanking
            // deduction. It reads the period, shift, blanking, ref and scan fields left by the
            // last update.
            float FieldTotalTime = 125 * (_fieldPeriod - 0.1f) * 1000 - ((_shiftNumPerSubField + 8) * 3 + _blackingTime + 9 + 1) * _dclkUnitCycle - 24;
            return totalGclkNumPerScan = (int)(((FieldTotalTime / _refNumPerVs - _dclkUnitCycle - 4) / _scanCount - 8) / _dclkUnitCycle);
        }

        #endregion
    }
}
