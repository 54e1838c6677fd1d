/*
 * Derives the MBI5759B scan-board timing figures from a ScanBoardProperty and a vertical sync
 * frequency, then writes the main results back into that property. The public UpdateParameters
 * works out the shift units per sub-field, picks the field wait time from IsOpenClearBlankLine and
 * stores the property. It then calls the private overload, which records the field period, scan
 * count and clock cycles. That overload dispatches to CaculateAllParametersNew when blank-line
 * clearing is on and to CaculateAllParameters otherwise. Both calculators fill the shared fields
 * read by the interface properties: units per sub-field, references per frame, GCLK units per
 * scan, GCLK count per reference and bright efficiency. Until UpdateParameters runs, those fields
 * keep their initial values.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5759B芯片扫描卡通用接口扩展类
    /// </summary>
    public class ChipMBI5759BScannerCapability : ChipInterface.IScanBoardNewCapability
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChipMBI5759BScannerCapability()
        {
        }
        #endregion

        #region 变量定义

        /// <summary>
        /// X点的(场周期-速度电流时间-消隐时间)时间差，要在0.1ms以上
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// Data units available per sub-field, rounded by Convert.ToInt32 from the field time left
        /// after shift and LP overhead; single-scan boards lose a further 160. It is read through
        /// TotalUnitNumPerSubField and MaxLoadedPixels and copied to
        /// ScanBoardProperty.TotalUnitNum.
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// With one scan, the GCLK count for a whole frame, 125 000 000 divided by the GCLK cycle
        /// and the frame rate. With several scans, _refNumPerVs times the PartIdx from the
        /// calculator.
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// References per frame: 1 for a single scan, otherwise 64, 32 or 16 depending on gray
        /// depth, times the sub-field count.
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// GCLK units in one scan line, stored to ScanBoardProperty.TotalGclkUnitNumPerScan as a
        /// ushort, so it has to stay within 0 to 65535.
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        //数据点相关
        private byte _dclkUnitCycle = 0; //数据点周期

        //参考点相关
        private byte _gclkUnitCycle = 0; //参考点周期

        private int _scanCount = 0; //扫描数量
        
        /// <summary>
        /// Frame period in milliseconds, 1000 / vsFreq; 60 Hz gives about 16.667.
        /// </summary>
        private float _fieldPeriod = 0;

        /// <summary>
        /// Holds 60 only until the private UpdateParameters overwrites it with the caller's rate.
        /// </summary>
        private float _vsFreq = 60f;

        /// <summary>
        /// Set by the public UpdateParameters before either calculator runs, since both read it.
        /// </summary>
        private int _shiftNumPerSubField = 0; //一场内，移位脉冲的数量

        private float _brightEfficiency = 0;

        private int _blackingTime = 0; //消隐时间

        /// <summary>
        /// 0.03 when blank-line clearing is on, else 0.1; subtracted from the frame period before
        /// the field time is scaled.
        /// </summary>
        private float _fieldWaitTime = 0.1f;//场停顿时间

        /// <summary>
        /// Reset to 3 at the start of each calculation and not changed afterwards; copied to
        /// M1TranCntNum only when blank-line clearing is on.
        /// </summary>
        private int _m1TranCntNum = 3;
        /// <summary>
        /// Blanking time used in place of the caller's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// Starts each calculation at 3; the multi-scan branch then recomputes it from the time
        /// left after the GCLK units are placed.
        /// </summary>
        private int _m2TranCntNum = 3;
       
        /// <summary>
        /// Saved by the public UpdateParameters before the private overload runs. The calculators
        /// read GrayDepth, SubFields and IsOpenClearBlankLine from it and write GclkNumPerScan into
        /// it, so it must be set by then.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Provides the shift unit count plus the PartNumPerRow, PartIdx and divider factor that
        /// both calculators use.
        /// </summary>
        private ChipMBI5759BCaculator _chipCaculator = new ChipMBI5759BCaculator();

        #endregion

        #region IScanBoardNewCapability ; IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }            
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Keeps three units in reserve: 2021 units per sub-field reports 2018, and fewer
                // than 3 units gives a negative value.
                return _totalUnitNumPerSubField - 3;
            }            
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;            
            }    
        }

        /// <summary>
        /// This chip reports no minimum OE, matching MinimumOE staying 0.
        /// </summary>
        public  bool IsHasMinimumOE
        {
            get
            {
                return false;                
            }    
        }

        public int MinimumOE
        {
            get
            {
                return 0;            
            }    
        }

        #endregion

        #region IFormulaCaculateable 接口 ; IFormulaCaculateable interface
        /// <summary>
        /// 容量系数=显示单元数*数据移位的个数*刷新参考点的个数*扫描次数*灰度
        /// Capacity = cells number*shift numbers*number of refresh reference*scan number*gray
        /// </summary>
        public int GclkNumPerRef
        {
            get 
            {
                return _gclkNumPerRef;            
            }    
        }

        public int RefNumPerVs
        {
            get 
            {
                return _refNumPerVs;            
            }    
            
        }

        public int TotalGclkUnitNumPerScan
        {
            get 
            {
                return _totalGclkUintNumPerScan;            
            }    
        }


        /// <summary>
        /// Fixed at zero, like TotalLightCdfResault and LightTimeNum2; no calculation in this class
        /// sets them.
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// 灰度深度
        /// </summary>
        private byte _grayDepth;

        public byte GrayDepth
        {
            get
            {
                return _grayDepth;
            }
        }

        /// <summary>
        /// 根据扫描卡配置属性
        /// Configure the scanning card by attribute 
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Regular boards get their shift units from the module geometry, then scaled for
            // MBI5125 drive and symmetrical output. Irregular boards supply ShiftUnitNum directly.
            LEDModuleProperty standardLedModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(
                standardLedModuleProp.ModulePixelCols,
                standardLedModuleProp.ModulePixelRows,
                standardLedModuleProp.TotalPointInTable,
                standardLedModuleProp.DataDirectType,
                scanBdProperty.Width,
                scanBdProperty.Height);
                if (standardLedModuleProp.ScreenDriveType == ScreenDriveType.MBI5125)
                {
                    int serialColorCount = standardLedModuleProp.SerialColorNum;
                    // For example, 100 units with SerialColorNum 3 gives 300.
                    _shiftNumPerSubField = serialColorCount * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving drops an odd remainder: 301 becomes 150.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must be stored before the private overload, which reads it to choose the calculator.
            _scanBdProperty = scanBdProperty;

            if (scanBdProperty.IsOpenClearBlankLine)//如果支持消隐
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            // GCLKRate is passed as the GCLK unit cycle and BlankUnitNumPerScan as the blanking
            // time. The property's RefNumPerVs is updated through ref.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);                    
            
            //save info into model
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // Cast to ushort, so the value has to fit 0 to 65535.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // With blank-line clearing, the computed transfer counts are enabled and copied.
            // Otherwise both are forced to 3 and the feature is disabled.
            if (scanBdProperty.IsOpenClearBlankLine)//支持消隐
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
            

            // There is no failing return; the result is always true.
            return true;
        }

        /// <summary>
        /// 根据数据点周期，参考点周期，扫描次数，全行显示改变参考点显示次数
        /// According cycle of pixel and the refernce , scan cnt and all rows diplayed ,query the refernce cnt
        /// </summary>
        /// <param name="DclkUnitCycle">数据点周期</param>
        /// <param name="GclkUnitCycle">参考点周期</param>
        /// <param name="scanCnt">扫描次数</param>
        /// <param name="allRowIsDisplayed">全行显示</param>
        private void UpdateParameters(ChipType chipType,
                                     byte dclkUnitCycle,
                                     byte gclkUnitCycle,
                                     int scanCnt,
                                     float vsFreq,
                                     int blackTime,
                                     int partNumPerRef,
                                     ref int refNumPerVs,
                                     ref byte grayScale)
        {
            // Period in milliseconds: 60 Hz gives 1000/60 ≈ 16.667. Because the division is in
            // float, a vsFreq of 0 gives infinity rather than an exception.
            _fieldPeriod = 1000 / (float)vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;
            // A single scan uses the fixed blanking time and one reference per frame, set on both
            // the field and the caller's ref.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Requires _scanBdProperty to be set, which the public overload does first.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType, ref refNumPerVs, _scanBdProperty);
            }
            else
            {
                CaculateAllParameters(chipType, ref refNumPerVs, _scanBdProperty);
            }
            
        }

        /// <summary>
        /// 计算芯片的容量系数
        /// capacity coefficient of calculation chips
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="refreshTimes">参考点在一个LP内的罗列次数</param>
        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, ScanBoardProperty scanBdProperty)
        {
            // Both transfer counts restart at 3 so the results do not depend on an earlier call.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            //一场时间
            float fieldTime = Convert.ToSingle(125f * (_fieldPeriod - (_fieldWaitTime)) * 1000);
            //移位消隐时间
            float ShiftTime = (30 + _shiftNumPerSubField + 8) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            //LP单元时间
            float LPModelTime = _dclkUnitCycle + (_m1TranCntNum + 1);

            int PartNumPerRow, PartIdx, outPutDividenFactor;
            this._chipCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out PartNumPerRow, out PartIdx, out outPutDividenFactor);
            // Worked example at 60 Hz, wait 0.1, dclk 4, 100 shift units and 16 scans: field time
            // ≈ 2 070 833, shift time (30+100+8)*4+16 = 568, LP unit 8. Then ((2 070
            // 833-568)/16-8)/16-4 ≈ 8082.5, and /4 ≈ 2020.6, which rounds to 2021.
            _totalUnitNumPerSubField = Convert.ToInt32((((fieldTime - ShiftTime) / _scanCount - LPModelTime) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Gray depth 16 gives 64, 15 or 14 gives 32, anything else gives 16; the result is
                // multiplied by SubFields, so depth 14 with 2 sub-fields gives 64.
                if (_scanBdProperty.GrayDepth == 16)
                {
                    _refNumPerVs = 64;
                }
                else
                    if (_scanBdProperty.GrayDepth == 15 || _scanBdProperty.GrayDepth == 14)
                {
                    _refNumPerVs = 32;
                }
                else
                {
                    _refNumPerVs = 16;
                }
                _refNumPerVs *= _scanBdProperty.SubFields;

                refNumPerVs = _refNumPerVs;
            }

            // If SubFields is 0 the count is 0 and the method stops here. The GCLK figures, bright
            // efficiency and GclkNumPerScan then keep their values from the previous call.
            if (0 == _refNumPerVs)
                return;


            // Static display: GCLK units per scan equal PartNumPerRow, and the GCLK count per
            // reference covers a whole frame. For example, cycle 5 at 60 Hz gives 125/5*1 000
            // 000/60 ≈ 416 667.
            if (_scanCount == 1) //static, 固定帧
            {
                //综合刷新
                _totalGclkUintNumPerScan = PartNumPerRow;

                //根据铜柱间隔设置GCLK分频
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                // Uses _fieldWaitTime, which is 0.1 whenever this calculator is chosen.
                float subFieldTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000;
                float Single_max = 10 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                float LPTime = _gclkUnitCycle + (_m2TranCntNum + 1);

                // Takes the field less fixed overhead, shares it among the references, drops the
                // LP time, then splits it over the scans. It uses the ref parameter, which equals
                // _refNumPerVs in this branch.
                float tilSingGclkTime = ((subFieldTime - Single_max) / refNumPerVs - LPTime) / _scanCount;//公式

                // The (int) cast truncates toward zero after two transfer gaps and the blanking
                // time are removed.
                _totalGclkUintNumPerScan = (int)((tilSingGclkTime - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime); //公式

                _gclkNumPerRef = _refNumPerVs * PartIdx;

                //逐点用
                Single_max = 10 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                // GCLK time actually used in the field by the chosen unit count, plus one GCLK
                // cycle per reference.
                LPTime = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs + _gclkUnitCycle * _refNumPerVs;
                // Spreads the remaining time over the scan*ref*2+ref gaps between transfers, minus
                // one.
                _m2TranCntNum = (int)((subFieldTime - Single_max - LPTime) / (_scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1);

                // In this calculator the count is never left below 3.
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }                
                
            }

            // A float ratio: the share of the period not spent waiting, times the divider factor,
            // divided by the GCLK units plus blanking per scan.
            this._brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * outPutDividenFactor / (_totalGclkUintNumPerScan + _blackingTime);              

            // Cast to ushort before it is stored in the property.
            _scanBdProperty.GclkNumPerScan = (ushort)PartNumPerRow;            
        }



        /// <summary>
        /// 计算芯片的容量系数
        /// capacity coefficient of calculation chips
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="refreshTimes">参考点在一个LP内的罗列次数</param>
        protected void CaculateAllParametersNew(ChipType chipType, ref int refNumPerVs, ScanBoardProperty scanBdProperty)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            //一场时间
            float fieldTime = Convert.ToSingle(125f * (_fieldPeriod - (_fieldWaitTime)) * 1000);
            ////扣除单个TC的速度消隐时间
            float fieldTotalTime = (float)fieldTime / _dclkUnitCycle - (22 + 17 * _scanCount) - 3 - 15;
            int PartNumPerRow, PartIdx, outPutDividenFactor;
            this._chipCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out PartNumPerRow, out PartIdx, out outPutDividenFactor);
            // Example at 60 Hz with blank clearing (wait 0.03), dclk 4 and 16 scans: field time ≈
            // 2 079 583, /4 ≈ 519 896, minus 312 ≈ 519 584. Then /257 ≈ 2021.7, minus 27 ≈ 1994.7,
            // which rounds to 1995.
            _totalUnitNumPerSubField = Convert.ToInt32(fieldTotalTime / (16 * _scanCount + 1) - 27);

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            if (_scanCount == 1)
            {
                //消隐，设为1
                _refNumPerVs = 1;
            }
            else
            {
                if (_scanBdProperty.GrayDepth == 16)
                {
                    _refNumPerVs = 64;
                }
                else
                    if (_scanBdProperty.GrayDepth == 15 || _scanBdProperty.GrayDepth == 14)
                    {
                        _refNumPerVs = 32;
                    }
                    else
                    {
                        _refNumPerVs = 16;
                    }
                _refNumPerVs *= _scanBdProperty.SubFields;
                refNumPerVs = _refNumPerVs;
            }

            if (0 == _refNumPerVs)
                return;
            if (_scanCount == 1) //static, 固定帧
            {
                //综合刷新
                _totalGclkUintNumPerScan = PartNumPerRow;

                //根据铜柱间隔设置GCLK分频
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                // This branch subtracts a fixed 0.02 instead of _fieldWaitTime.
                float subFieldTime = 125f * (_fieldPeriod - 0.02f) * 1000;
                // Shift overhead here grows with twice the shift units per sub-field.
                float Single_max = _dclkUnitCycle * (29 + 2 * _shiftNumPerSubField);
                float LPTime = _m1TranCntNum +  1; //移位之间的间隔
                // Number of LP gaps in the field: 2, plus two per scan per reference, plus one per
                // reference. For example, 16 scans and 32 references give 2+1024+32 = 1058.
                float ConphaseTime = 2 + _scanCount * _refNumPerVs * 2 + _refNumPerVs;
                //G表示公式
                float G = _gclkUnitCycle * _scanCount * _refNumPerVs;//公式

                // Field time left after shifts and LP gaps, divided over the GCLK cycles of every
                // scan and reference, less blanking, then truncated.
                _totalGclkUintNumPerScan = (int)((subFieldTime - Single_max - LPTime * ConphaseTime) / G - _blackingTime); //公式

                _gclkNumPerRef = _refNumPerVs * PartIdx;

                //逐点用一场内，(LP间的消隐消间隔+间隔组合)*(逐点数量）+公式
                Single_max = 10 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                LPTime = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs + _gclkUnitCycle * _refNumPerVs;
                // Unlike CaculateAllParameters, the result is kept as computed, with no floor at
                // 3.
                _m2TranCntNum = (int)((subFieldTime - Single_max - LPTime) / (_scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1);
            }
            // Same efficiency formula as CaculateAllParameters.
            this._brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * outPutDividenFactor / (_totalGclkUintNumPerScan + _blackingTime);              

            _scanBdProperty.GclkNumPerScan = (ushort)PartNumPerRow;
        }

        #endregion
    }
}
