/*
 * Turns a scan board's module layout, clock cycle, field frequency and chip register values into
 * the timing figures the chip needs. The public UpdateParameters works out the shift units per
 * sub-field, keeps the board object, and then calls the private overload. That overload stores the
 * clock, scan count and field period and picks the blanking and field wait times. It then runs
 * CaculateAllParameters, which fills the shared fields in a fixed order because each step reads
 * what earlier steps wrote. Finally SendReceivedParamToReceivedParam copies the results back onto
 * the board object for the property controls to read.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// GALVITRA2200的扫描能力
    /// </summary>
    public class ChipGALVITRA2200ScannerCapability : IScanBoardNewCapability, ICommonCaculator
    {
        /// <summary>
        /// Blanking time used in place of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        private ScanBoardProperty _scanBdProperty = null;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;

        /// <summary>
        /// Only written in this class (60 until the first update, then the latest field frequency);
        /// none of the formulas read it.
        /// </summary>
        private float _vsFreq { get; set; } = 60;
        /// <summary>
        /// 每场的周期
        /// </summary>
        private float _fieldPeriod = 000.0f;

        /// <summary>
        /// 每场消隐时间
        /// </summary>
        private float _fieldWaitTime;

        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;
        /// <summary>
        /// The m1 count stays 3 throughout this class; only the m2 count is recalculated.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        protected int _totalUnitNumPerSubField = 0;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _gclkUnitNumPerScan = 0;
        protected int _gclkNumPerScan = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _maxGamma = 0;
        protected int _grayBit;

        public ChipGALVITRA2200ScannerCapability()
        {
            // Only a starting value; every update overwrites it with 0.02 or 0.1.
            _fieldWaitTime = 0.05f;
        }


        #region Properties

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units smaller than the sub-field unit count, so a total of 100 allows 97
            // loaded pixels.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public int GclkUnitNumPerScan
        {
            get { return _gclkUnitNumPerScan; }
        }

        public int GclkNumPerScan
        {
            get { return _gclkNumPerScan; }
        }

        /// <summary>
        /// This group of properties returns fixed zeros for this chip no matter what
        /// UpdateParameters has computed.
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
            get { return 0; }
        }

        public int MaxGamma
        {
            get { return _maxGamma; }
        }

        public int GrayBit
        {
            get { return _grayBit; }
        }

        #endregion

        /// <summary>
        /// Expects a non-null board whose StandardLedModuleProp is set. It always returns true,
        /// even when the calculation inside fails and is only written to the log.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                //扫描行位移时直接根据模组参数进行计算：
                _shiftNumPerSubField = CaculateShiftUnitNum(module.ModulePixelCols, module.ModulePixelRows, module.TotalPointInTable, module.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (module.ScreenDriveType == ScreenDriveType.Serial18)
                {
                    _shiftNumPerSubField = module.SerialColorNum * _shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode)//对称输出
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                //不规则屏需要在界面输入，可从传递的属性参数中获取：
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // Must be stored before the overload below runs, because that overload reads
            // IsOpenClearBlankLine and CaculateAllParameters reads ChipPropey from this object.
            _scanBdProperty = scanBdProp;

            // RefNumPerVs is passed by ref, so the board's own field gets the computed reference
            // count as soon as it is known.
            UpdateParameters(scanBdProp.DclkUnitCycle, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, ref scanBdProp.RefNumPerVs);

            return (true);
        }

        private void UpdateParameters(byte dclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs)
        {
            _dclkUnitCycle = dclkUnitCycle;

            _gclkUnitCycle = dclkUnitCycle;

            _scanCount = scanCnt;
            // The field period is the basis of every formula below; a vsFreq of 0 makes it
            // infinite and the later integer conversions then throw.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // Resetting both counts to 3 means GetRefNumPerVs and GetTotalGclkUnitNumPerScan
            // always start from an m2 count of 3 before GetM2TranCntNum recalculates it.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;

                // With a single scan the reference count is first forced to 1, but
                // CaculateAllParameters computes it again unless an exception stops it first.
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Clearing blank lines shortens the field wait time to 0.02; otherwise it is 0.1.
            // Every formula subtracts this wait time from the field period.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);

            SendReceivedParamToReceivedParam();
        }

        /// <summary>
        /// Any exception, such as a zero divider or a float-to-int overflow, is logged and ends the
        /// calculation. The fields that were not yet reached keep their earlier values, and those
        /// stale values are still sent to the board afterwards.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // When the board holds no RGBV chip property, a default one is used, so the
                // results are computed from its default register values and written only into that
                // temporary object.
                ChipGALVITRA2200RGBVExtendProperty extendRGBVProperty = new ChipGALVITRA2200RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty != null)
                {
                    extendRGBVProperty = _scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty;

                }
                _totalUnitNumPerSubField = GetTotalUnitNumPerSubField();
                _refNumPerVs = GetRefNumPerVs(extendRGBVProperty);

                _refNumPerVs = Math.Max(0, _refNumPerVs);//会出现负数：负数时主要是扫描场率比较小，场消隐时间（此时已经改为0.02）不够用了
                refNumPerVs = _refNumPerVs;
                // This must be written before GetGrayScaleByGclkNumPerRef runs, because that
                // method reads RefNumPerVs back from the board's chip property.
                extendRGBVProperty.RefNumPerVs = (byte)_refNumPerVs;
                // Stops here when there are no references, which also avoids the division by
                // _refNumPerVs in GetTotalGclkUnitNumPerScan.
                if (_refNumPerVs == 0)
                {
                    return;
                }

                // Uses the m2 count of 3; GetM2TranCntNum below needs this total, so the order of
                // these two calls cannot be swapped.
                _totalGclkUintNumPerScan = GetTotalGclkUnitNumPerScan();

                _gclkUnitNumPerScan = GetGclkUnitNumPerScan(extendRGBVProperty);
                _gclkUnitCycle = _dclkUnitCycle;
                _gclkNumPerScan = GetGclkNumPerScan(extendRGBVProperty);

                int gclkNumPerRef;
                int validGclkNumPerScan;
                int brightGclkNumPerScan;
                GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerRef, out validGclkNumPerScan, out brightGclkNumPerScan);

                // The out value from the call above is only used when the board has no RGBV
                // property; otherwise the gray-scale method works out its own figure.
                _grayBit = GetGrayScaleByGclkNumPerRef(_scanBdProperty, gclkNumPerRef);

                _m2TranCntNum = GetM2TranCntNum();
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

                // Runs after the m2 count is updated, so the total per scan used for brightness is
                // computed again with the new count.
                _brightEfficiency = GetBrightEfficiency(extendRGBVProperty);
            }
            catch(Exception e1)
            {
                Log.SystemLogCtrl.Info("参数计算异常"+e1.Message.ToString());
            }
        }

        /// <summary>
        /// The module width or height is used as the divisor, so a zero module size throws here
        /// before anything is stored.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int num = (directionType == DataDirectionType.DoubleScan)
                ? cabinetRealWidth / modWidth
                : cabinetRealHeight / modHeight;

            return (num * modTotalPointInTable);
        }

        /// <summary>
        /// 获取每场扫描的像素个数（点数）
        /// </summary>
        /// <returns>点数</returns>
        private int GetTotalUnitNumPerSubField()
        {
            /*
             * 场周期 = 场频（固定计算标准 = 管理员界面的输出场频 + y/20 ）
             * 场扫描周期 = 场周期 – 场消隐时间
             */

            //GALVITRA2200
            //  125 * 数据刷新参考信号周期 = ((11+Blacktime) * DCLK + 3 * 26) * 125 + 数据刷新参考信号周期

            float temp = Convert.ToSingle(125 *(_fieldPeriod - _fieldWaitTime) * 1000.0f);
            // Example at 60 Hz with a 0.1 wait: temp = 125 × 16.567 × 1000 ≈ 2,070,833, and a
            // clock cycle of 2 with 640 shift units gives temp1 = (54 + 648) × 2 + 10 = 1414.
            float temp1 = (54 + (_shiftNumPerSubField + 8)) * _dclkUnitCycle + 5 * _dclkUnitCycle;
            float temp2 = 4 * _dclkUnitCycle + _dclkUnitCycle;

            // What is left after the fixed overhead is split by scan count, then across 16, then
            // turned into clock units; Convert.ToInt32 rounds the result to the nearest integer.
            int unitsPerSubField = Convert.ToInt32((((temp - temp1) / _scanCount - temp2) / 16 - _dclkUnitCycle) / _dclkUnitCycle);

            return (unitsPerSubField);
        }

        /// <summary>
        /// 每场的行参考信号个数
        /// </summary>
        /// <returns>参数个数</returns>
        public int GetRefNumPerVs(ChipGALVITRA2200RGBVExtendProperty extendRGBVProperty)
        {
            try
            {
                if (extendRGBVProperty != null)
                {
                    float temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
                    float temp4 = (11 + _blackingTime) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

                    //A -【扫描行电源输出周期合】
                    int temp1 = GetGclkUnitNumPerScan(extendRGBVProperty);
                    //B - 【数据刷新参考信号周期】
                    float temp2 = (temp1 + _blackingTime) * _dclkUnitCycle + 2 * (_m2TranCntNum + 1);
                    //C - 【源驱动器输出消隐信号周期】
                    float temp3 = _dclkUnitCycle + (_m2TranCntNum + 1);

                    // The time left after the fixed head part is divided by the length of one
                    // reference period (all scans plus the source blanking), then rounded down.
                    // This can be negative when the field is too short.
                    int refNumPerVs = Convert.ToInt32(Math.Floor((temp - temp4) / (_scanCount * temp2 + temp3)));

                    return refNumPerVs;
                }

                return 0;
            }
            catch
            {
                // A null property or any exception, for example a zero PllLoopDiv inside
                // GetGclkUnitNumPerScan, gives 0 references.
                return 0;
            }
        }

        /// <summary>
        /// 获取每扫描的灰度参考点数
        /// </summary>
        /// <param name="extendRGBVProperty"></param>
        /// <returns></returns>
        private int GetGclkNumPerScan(ChipGALVITRA2200RGBVExtendProperty extendRGBVProperty)
        {
            if (extendRGBVProperty != null)
            {
                // Four clocks for each line GCLK, so LineGCLKNum 256 gives 1024.
                return extendRGBVProperty.LineGCLKNum * 4;
            }

            return 0;
        }

        /// <summary>
        /// 通用时，获取每扫描的消隐时间
        /// </summary>
        /// <returns>消隐时间</returns>
        private int GetTotalGclkUnitNumPerScan()
        {
            float temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
            float temp1 = (11 + _blackingTime) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);

            float temp4 = _dclkUnitCycle + (_m2TranCntNum + 1);//源驱动器输出消隐信号周期

            // The fixed head part is removed, and what remains is split across the references,
            // then the scans, then turned into clock units. Blanking is subtracted last, and the
            // (int) cast cuts off the fraction.
            int temp5 =
                (int)((((temp - temp1) / _refNumPerVs - temp4) / _scanCount - 2 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blackingTime);

            return temp5;
        }

        /// <summary>
        /// 获取每扫描的灰度参考时间
        /// </summary>
        /// <returns>参考时间</returns>
        private int GetGclkUnitNumPerScan(ChipGALVITRA2200RGBVExtendProperty extendRGBVProperty)
        {
            if (extendRGBVProperty != null)
            {
                // This is integer arithmetic read from left to right: register 2, LineGCLKNum 256,
                // PllPreDiv 1 and PllLoopDiv 2 give 4 × 259 × 1 / 2 = 518.
                return 4 * ((extendRGBVProperty.RegSixBitTwentyEightToTwentyFour + extendRGBVProperty.LineGCLKNum + 1)) * extendRGBVProperty.PllPreDiv / extendRGBVProperty.PllLoopDiv;
            }

            return 0;
        }

        /// <summary>
        /// 计算LYD2200显示效率
        /// </summary>
        /// <returns></returns>
        private float GetBrightEfficiency(ChipGALVITRA2200RGBVExtendProperty extendRGBVProperty)
        {
            if (extendRGBVProperty != null)
            {
                int temp1 = GetGclkUnitNumPerScan(extendRGBVProperty);
                int temp2 = GetTotalGclkUnitNumPerScan();
                // Example: at 60 Hz with a 0.1 wait, the active part is 16.567 / 16.667 ≈ 0.994,
                // which is then scaled by the share of each scan's units that carry GCLKs.
                return (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * (temp1 / ((temp2 + _blackingTime) * 1.00f));
            }

            return 0;
        }

        /// <summary>
        /// 计算m2_trancnt_num的值
        /// </summary>
        /// <returns>数值</returns>
        private int GetM2TranCntNum()
        {
            float temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f);//用到了数据刷新参考信号周期
            float temp1 = (11 + _blackingTime) * _dclkUnitCycle + 3 * (_m2TranCntNum + 1);
            float temp2 = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _scanCount * _refNumPerVs + _dclkUnitCycle * _refNumPerVs;
            // The time not taken by the head part or the GCLK periods is split over all transfer
            // slots, one less is taken, and the fraction is dropped; the caller raises any result
            // below 3 to 3.
            int temp3 = (int)((temp - temp1 - temp2) / (_scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1);

            return temp3;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            if (scanPop != null
                && scanPop.ChipPropey != null
                && scanPop.ChipPropey as ChipGALVITRA2200RGBVExtendProperty != null)
            {
                // Example: RefNumPerVs 7 and LineGCLKNum 256 give 8 × 1024 = 8192, which maps to
                // 13 bits below. MaxGamma is only updated in this branch and never goes above
                // 65535.
                gclkNumPerRef =
                    (int)Convert.ToSingle((((scanPop.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).RefNumPerVs + 1) * ((scanPop.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).LineGCLKNum * 4)));

                _maxGamma = gclkNumPerRef > 65535 ? 65535 : gclkNumPerRef;
            }

            byte temp = 0;
            // Each doubling of the count adds one bit, starting from 11 bits for up to 2048.
            // Anything above 32768, including counts over 65536, gives 16 bits.
            if (gclkNumPerRef <= 2048)
            {
                temp = 11;
            }
            else if (gclkNumPerRef > 2048 && gclkNumPerRef <= 4096)
            {
                temp = 12;
            }
            else if (gclkNumPerRef > 4096 && gclkNumPerRef <= 8192)
            {
                temp = 13;
            }
            else if (gclkNumPerRef > 8192 && gclkNumPerRef <= 16384)
            {
                temp = 14;
            }
            else if (gclkNumPerRef > 16384 && gclkNumPerRef <= 32768)
            {
                temp = 15;
            }
            else if (gclkNumPerRef > 32768 && gclkNumPerRef <= 65536)
            {
                temp = 16;
            }
            else
            {
                temp = 16;
            }

            return temp;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int temp = 0;

            // All three outputs get the same value, the GCLK units per scan, which must already be
            // computed; the method always returns true.
            gclkNumPerScan = temp = _gclkUnitNumPerScan;//基色刷新时间
            validGclkNumPerScan = temp = temp;
            brightGclkNumPerScan = temp = temp;

            return true;
        }

        public float GetGclkFreq(ChipGALVITRA2200RGBVExtendProperty extendRGBVProperty, float dclkSelectFromUi)
        {
            // Float arithmetic: a dclk of 25 with post 1, loop 4 and pre 2 gives 25 / 1 × 4 / 2 =
            // 50.
            return (dclkSelectFromUi / extendRGBVProperty.PllPostDiv) * extendRGBVProperty.PllLoopDiv / extendRGBVProperty.PllPreDiv;
        }

        /// <summary>
        /// 将接收到的参数赋值到ScanBoardProperty.cs文件中，以供属性控件读取
        /// </summary>
        private void SendReceivedParamToReceivedParam()
        {
            _scanBdProperty.MaxGammaValue = _maxGamma;
            // The narrowing casts to ushort and byte keep only the low bits of the integer
            // results.
            _scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            _scanBdProperty.M1TranCntNum = _m1TranCntNum;
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            _scanBdProperty.IsEnableTranCntNum = true;
            _scanBdProperty.RefNumPerVs = _refNumPerVs;
            _scanBdProperty.GrayDepth = (byte)_grayBit;
            _scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;
            // The GCLK rate is the DCLK unit cycle, because CaculateAllParameters sets the two
            // equal.
            _scanBdProperty.GCLKRate = _gclkUnitCycle;
        }
    }
}
