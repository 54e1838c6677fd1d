/*
 * Works out the timing budget of a scan board driving ICN2065 chips at a given frame rate. The
 * public UpdateParameters derives the shift count per subfield and stores the board property, then
 * runs the private overload. That overload sets the period and blanking fields and calls
 * CaculateAllParameters for refreshes per frame, clocks per scan, the transfer count and
 * brightness efficiency. Results stay in the fields read by the properties and are written back
 * into the same ScanBoardProperty. The board property must be stored before the overload runs,
 * because the overload reads it.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Diagnostics;

    public class ChipICN2065ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Clocks per scan as computed by CaculateAllParameters; it stays zero until then and is
        /// reset to zero when no refresh fits in a frame.
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 每一路最大装载的像素点数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return this._totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 每一路最大像素点数，不能加载第0点，第1点和第2点的数据
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // For example, 400 units leave 397 loadable pixels.
                return this._totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                // Set at the end of CaculateAllParameters; it is zero before the first calculation
                // or when no refresh fits.
                return this._brightEfficiency;
            }
        }

        /// <summary>
        /// 是否有极小值
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 极小值
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 每刷新周期的灰度点数.为每个刷新周期内GCLK的个数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return this._gclkNumPerRef;
            }
        }

        /// <summary>
        /// 一个VS周期内的刷新次数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return this._refNumPerVs;
            }
        }

        /// <summary>
        /// 一次SCAN扫描内的总灰度点数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 一次SCAN扫描内的总点亮时间
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 扫描板换算得到的GammarLight位宽乘以刷新频率，最后得到的总点亮时间
        /// </summary>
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

        public static float SUBDIFF = 0.15f;

        private ChipICN2065Caculator _chipCaculator = new ChipICN2065Caculator();       //芯片工具类

        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        /// <summary>
        /// Shift count per subfield, set by the public UpdateParameters; the timing formula charges
        /// 5 units for each shift.
        /// </summary>
        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;
        protected static readonly int BLACKTIME_STATIC = 5;
        private float _fieldWaitTime = 0.1f;
        /// <summary>
        /// Both transfer counts are reset to 3 on each recalculation; only the second is then
        /// recomputed and copied back to the board.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        //扫描板属性信息
        private ScanBoardProperty _scanBdProperty = null;

        public ChipICN2065ScannerCapability()
        {
            // This value is replaced on every UpdateParameters call by 0.02 or 0.1, depending on
            // the clear-blank-line setting.
            _fieldWaitTime = 0.05F;
        }

        /// <summary>
        /// 可调节单元板属性信息
        /// </summary>
        /// <param name="scanBdProperty">扫描板信息</param>
        /// <param name="vsFreq">场时钟频率</param>
        /// <returns>是否更新成功</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)  //不是异形箱体时
            {
                // For a regular cabinet, the shift count is the number of modules along the data
                // direction times the points in one module table.
                _shiftNumPerSubField = CaculateShiftUnitNum(moduleProperty.ModulePixelCols, moduleProperty.ModulePixelRows,
                                                moduleProperty.TotalPointInTable, moduleProperty.DataDirectType,
                                                scanBdProperty.Width, scanBdProperty.Height);
                //如果扫描类型为DUT_48,则总搬移位数相应要加倍。
                if (ScreenDriveType.DUT_48 == moduleProperty.ScreenDriveType)
                {
                    int nSerialCloorNum = Convert.ToInt32(moduleProperty.SerialColorNum);
                    // DUT_48 multiplies the count by the serial colour count; for example, 80
                    // shifts with 3 colours become 240.
                    _shiftNumPerSubField = nSerialCloorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so 81 becomes 40.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else  //异形箱体时
            {
                // Irregular cabinets skip the calculation and use the shift count already stored
                // on the board property.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // This must be stored before the overload below, which reads IsOpenClearBlankLine and
            // the chip property through this field.
            _scanBdProperty = scanBdProperty;

            // RefNumPerVs and GrayDepth are passed by reference, so the overload writes the
            // refresh count and gray depth straight into the board property.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                Convert.ToInt32(scanBdProperty.StandardLedModuleProp.ScanType), vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            //扫描板的信息的赋值
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            // MaxGammaValue, just above, runs after the overload so it uses the new refresh count.
            // The clock count per scan is narrowed to ushort here.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(this.TotalGclkUnitNumPerScan);
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            // Copies out the transfer count recomputed by CaculateAllParameters, which is never
            // below 3.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;

            return true;
        }

        /// <summary>
        /// 计算总偏置数(即SCAN去到下一个SCAN，DCLK需要搬移的次数)
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int w_h = 0;
            if (DataDirectionType.PortraitScreen == directionType)
            {
                // Portrait data runs along the width, otherwise along the height. Integer division
                // counts whole modules only: a 320-wide cabinet of 64-wide modules with 16 table
                // points gives 5 * 16 = 80.
                w_h = cabinetRealWidth / modWidth;
            }
            else
            {
                w_h = cabinetRealHeight / modHeight;
            }

            return w_h * modTotalPointInTable;
        }

        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if ((scanBoardProp != null) && (scanBoardProp.ChipPropey != null))
            {
                int refNumPervs = scanBoardProp.RefNumPerVs;

                // Only the red channel's clock count is used; for example, 79 refreshes times 340
                // clocks gives 26860.
                int gclkNumPer = (scanBoardProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum;

                return refNumPervs * gclkNumPer;
            }
            // Returns 65535 when the board or its chip property is missing.
            return 65535;
        }

        #region ICN2065计算的方法

        /// <summary>
        /// 可调节单元板属性信息
        /// </summary>
        /// <param name="dclkUnitCycle">点时钟周期</param>
        /// <param name="gclkUnitCycle">灰度时钟周期</param>
        /// <param name="scanCnt">扫描数量</param>
        /// <param name="vsFreq">场时钟频率</param>
        /// <param name="blackTime">消隐时间（消隐时间0-255）</param>
        /// <param name="partNumPerRef">每刷新周期的分段数</param>
        /// <param name="refNumPerVs">每个场周期内的刷新周期数</param>
        /// <param name="grayScale">灰度级数</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
                                      int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // The frame period is in milliseconds, so 60 Hz gives about 16.667.
            _fieldPeriod = 1000 / (float)vsFreq;
            _vsFreq = vsFreq;

            // The reset is needed because CaculateAllParameters reads _m2TranCntNum in its first
            // formulas and overwrites it later; without the reset, one run's result would feed
            // into the next.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // A single-scan board uses the fixed blanking of 5 and exactly one refresh per frame.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            //判断是否要开消隐线补偿
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.020F;
            }
            else
            {
                _fieldWaitTime = 0.1F;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            //箱体的刷新周期数为0时，灰度级数不能为0
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            // Gray depth comes from the calculator using the board's clock count per scan, read
            // after the refresh count has been stored on the board.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
        }

        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                var extendInfo = new ChipICN2065RGBVExtendProperty();
                // When the board has no chip property or one of another type, a
                // default-constructed property is used, so the formulas still run.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipICN2065RGBVExtendProperty)
                {
                    extendInfo = (ChipICN2065RGBVExtendProperty)_scanBdProperty.ChipPropey;
                }
                //当前芯片模式下的gclk时钟倍频因子和分频因子（三种时钟配置下不一样：普通gclk，随机gclk，PWM gclk）
                float gclkFactor = 1;
                // The clock factor is P / (N * M), with the dividers read through the chip
                // property's getters.
                gclkFactor = (float)extendInfo.GclkFreqP / (extendInfo.GclkFreqN * extendInfo.GclkFreqM);

                //20120821 统一为一个计算公式
                _gclkUnitCycle = _dclkUnitCycle;
                int gclkNumPerRegPart = GetDcllkNumPerScanRegPart(extendInfo);
                // Usable frame time (period minus wait) is scaled by 125000, so 60 Hz with a 0.1
                // ms wait gives about 2070833.
                float field = (Convert.ToSingle((125f * (_fieldPeriod - _fieldWaitTime) * 1000f)));
                // The time is divided by the dot-clock cycle, then a fixed 50 and 5 per shift are
                // subtracted.
                float temp = field / _dclkUnitCycle - 50 - 5 * _shiftNumPerSubField;//总扫描时间

                float other = 0;
                int gcllkNumPerRgh, gclkNumPerOrd, gclkNumRndOdd;//Rgh：随机GCLK灰阶 Ord：正常GCLK灰阶 Odd: 随机GCLK奇数灰阶
                _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gcllkNumPerRgh, out gclkNumPerOrd, out gclkNumRndOdd);

                // Convert.ToInt32 rounds to nearest, with ties to even, whereas the (int) casts
                // below truncate.
                _totalUnitNumPerSubField = Convert.ToInt32(temp / (16 * _scanCount));
                //行同步周期下灰度时钟总的时间（去掉消隐）/一行的灰度点数（包括消隐） -> 刷新周期数
                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (29 * _dclkUnitCycle) - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                other = (gclkNumPerRegPart + _blackingTime) * _scanCount * _dclkUnitCycle;
                other = other + (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
                // The refresh count is available ticks divided by the tick cost of one refresh
                // across all scans, truncated toward zero and clamped to be at least 0. A
                // single-scan cabinet keeps exactly one refresh per frame.
                float fRefNumPerVs = temp / other;
                _refNumPerVs = (_scanCount == 1) ? 1 : (int)fRefNumPerVs;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;

                // With zero refreshes, the later divisions by _refNumPerVs are skipped, and the
                // GCLK-per-scan and efficiency values are cleared to zero.
                if (_refNumPerVs == 0)
                {
                    _totalGclkUintNumPerScan = 0;
                    _brightEfficiency = 0;
                    return;
                }
                //行同步周期下灰度时钟总的时间（去掉消隐）/一个刷新周期内的灰度点数 -> 一个刷新周期内的有效灰度点数
                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (29 * _dclkUnitCycle) - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                other = (_dclkUnitCycle + (_m2TranCntNum + 1));
                int dclkUnits2 = 2 * (_m2TranCntNum + 1);
                // Continuing the example: 2070701 / 79 - 8 = 26203.4, divided by 16 minus 8 gives
                // 1629.7, divided by 4 minus 5 gives 402.4, truncated to 402 clocks per scan.
                _totalGclkUintNumPerScan = (int)(((temp / _refNumPerVs - other) / _scanCount - dclkUnits2) / _dclkUnitCycle - _blackingTime);
                //行同步周期下灰度时钟总的时间（去掉消隐）/一行的灰度点数（包括消隐） -> 调整换出的时钟
                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (29 * _dclkUnitCycle) - _dclkUnitCycle);
                other = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _refNumPerVs * _scanCount;
                float gclkNumAdj = _refNumPerVs * _dclkUnitCycle;
                float otherTemp1 = ((2 * _scanCount + 1) * _refNumPerVs + 3);
                // Ticks left after 79 refreshes of 402 + 5 units are spread over (2 * scans + 1) *
                // refreshes + 3 slots. In the example, (2070713 - 2057792 - 316) / 2610 - 1 = 3.8,
                // which truncates to 3.
                _m2TranCntNum = (int)((temp - other - gclkNumAdj) / otherTemp1 - 1);
                // The recomputed transfer count is held at a minimum of 3.
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

                // Efficiency is the non-waiting share of the frame times GclkNum over clocks per
                // scan plus blanking, divided by the clock factor. For example, 0.994 * 340 / 407
                // is about 0.83 with a factor of 1.
                this._brightEfficiency = (float)(this._fieldPeriod - this._fieldWaitTime) / _fieldPeriod
                                                * (extendInfo.GclkNum / (float)(this._totalGclkUintNumPerScan + this._blackingTime) / gclkFactor);
            }
            catch (Exception ex)
            {
                // Exceptions are only written to debug output; fields assigned before the failure
                // keep their new values and the rest keep their old ones.
                Debug.WriteLine(ex.ToString());
            }
        }

        private int GetDcllkNumPerScanRegPart(ChipICN2065RGBVExtendProperty extendProp)
        {
            if (extendProp != null)
            {
                try
                {
                    //当前芯片模式下的gclk时钟倍频因子和分频因子（三种时钟配置下不一样：普通gclk，随机gclk，PWM gclk）
                    float gclkFactor = (float)extendProp.GclkFreqP / (extendProp.GclkFreqM * extendProp.GclkFreqN);

                    // Weighted red-channel register fields are summed, divided by the clock
                    // factor, truncated, and then 1 is added. For example, fields 2, 85, 1 and 3
                    // with factor 1 give 4 + 340 + 2 + 6 + 1 = 353.
                    int gclkNumAlw = (int)((
                        UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[14], 4, 0) * 2  //reg14[4:0]
                        + UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[7], 8 - 1, 0) * 4   //reg7[7:0]
                        + (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[15], 4 - 1, 0) * 2) //reg15[3:0]
                        + (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[13], 4, 0) * 2f)    //reg13[4:0]
                        ) / gclkFactor) + 1;
                    return gclkNumAlw;
                }
                catch
                {
                    // On an exception, and for a null property below, the result is 0, so the
                    // refresh cost in CaculateAllParameters reduces to blanking and transfer
                    // terms.
                    return 0;
                }
            }
            return 0;
        }
        #endregion
    }
}
