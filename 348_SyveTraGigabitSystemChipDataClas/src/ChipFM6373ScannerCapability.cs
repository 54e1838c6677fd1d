/*
 * Computes FM6373 scan-board timing from a ScanBoardProperty and a target frame rate: shift units
 * per sub-field, refreshes per frame (Ref#), GCLK units per scan, the M2 transfer count,
 * brightness efficiency and maximum gray value. The public UpdateParameters derives the shift
 * units, stores the board, then calls the private overload, which sets cycle, period and blanking
 * fields and runs CaculateAllParameters. Results stay in this object's fields and are written back
 * to the board and its chip property, so each call replaces the previous state. The board's
 * ChipPropey must be a ChipFM6373RGBVExtendProperty, since several steps read it through an
 * as-cast.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6373的具体硬件参数计算逻辑
    /// </summary>
    public class ChipFM6373ScannerCapability : IScanBoardNewCapability
    {

        #region 实例变量

        /// <summary>
        /// Ref# before the lower bound of 1 is applied; it is 0 or negative when the frame leaves
        /// no room for one full Ref.
        /// </summary>
        private int _realRefNumPerVs;
        /// <summary>
        /// Set to true before each calculation, cleared by the catch in CaculateAllParameters and
        /// returned by the public UpdateParameters.
        /// </summary>
        private bool _isCaculateSucceeded = true;
        /// <summary>
        /// Supplies the gray depth after each calculation; this is its own instance, separate from
        /// the calculator ChipFM6373Info creates.
        /// </summary>
        private ChipFM6373Caculator _chipCaculator { get; set; } = new ChipFM6373Caculator();

        #endregion

        #region 静态常量

        /// <summary>
        /// 扫描板每个子场需时间，单位为毫秒
        /// </summary>
        public static float SUBDIFF { get; set; } = 0.15f;

        /// <summary>
        /// 静态场消隐时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        #endregion
        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipFM6373ScannerCapability()
        {
            // This initial wait time is replaced by 0.02 or 0.1 in the private UpdateParameters
            // before any calculation reads it.
            this._fieldWaitTime = 0.05f;
        }

        #endregion

        #region 实现接口IScanBoardCapability[自有属性]

        /// <summary>
        /// 每个子场(SubField)所需要消耗的整体单元数。(扫描行数DCLK的个数)
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 每个子场(SubField)所需的整体单元数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return this._totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 每个子场最大可加载像素数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units of each sub-field are held back, so 971 total units allow 968 pixels.
            get { return this._totalUnitNumPerSubField - 3; }
        }

        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// 每行包含GClK 个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return this._gclkNumPerRef; }
        }

        protected int _refNumPerVs = 0;
        /// <summary>
        /// 扫描板参数。刷新率(每场包含的Ref数)。
        /// </summary>
        public int RefNumPerVs
        {
            get { return this._refNumPerVs; }
        }

        /// <summary>
        /// 扫描板参数。刷新率(每场包含的Ref数)。
        /// </summary>
        public int RealRefNumPerVs
        {
            get { return this._realRefNumPerVs; }
        }


        /// <summary>
        /// 每行参包含的GClK 个数
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get { return this._totalGclkUintNumPerScan; }
        }


        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle { get; set; } = 0;

        private int _scanCount = 0;
        private float _fieldPeriod = 0f;
        private float _vsFreq { get; set; } = 60f;

        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0f;
        private float _fieldWaitTime;
        private int _blackingTime = 0;

        /// <summary>
        /// Both transfer counts are reset to 3 before every calculation; M1 stays 3, and
        /// CaculateAllParameters recomputes M2.
        /// </summary>
        private int _m1TranCntNum = 3;
        /// <summary>
        /// M1 子场传输次数
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// M2子场传输次数
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 总点亮时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// M2子场传输次数
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return this._brightEfficiency; }
        }

        /// <summary>
        /// 芯片是否有最小Oe
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }


        #endregion

        private Common.ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 计算扫描板参数以及驱动芯片最大灰度值
        /// </summary>
        /// <param name="scanBdProp">扫描板对象</param>
        /// <param name="vsFreq">期望刷新率</param>
        /// <returns>true:计算成功（能够计算出结果）；false:计算失败（不能够计算出结果）</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            //更新移位单元数
            LEDModuleProperty stdModProp = scanBdProp.StandardLedModuleProp;
            // Regular boards derive the shift units from the standard module; irregular ones take
            // the ShiftUnitNum already set on the board.
            if (!scanBdProp.IsIrRegular)
            {
                //或者一次移位传输的单元数
                this._shiftNumPerSubField = CaculateShiftUnitNum(stdModProp.ModulePixelCols
                                                                 , stdModProp.ModulePixelRows
                                                                 , stdModProp.TotalPointInTable
                                                                 , stdModProp.DataDirectType
                                                                 , scanBdProp.Width
                                                                 , scanBdProp.Height);

                // In serializer mode each data point is shifted once per serial color, which
                // multiplies the count by SerialColorNum.
                if (stdModProp.ScreenDriveType == ScreenDriveType.SERIALIZER)
                {
                    //平行转串行输出：一个数据点计算为单色时个数*RGB三色,如果屏单色,乘积即为一。
                    int colorNum = stdModProp.SerialColorNum;
                    this._shiftNumPerSubField *= colorNum;
                }

                // Symmetrical output halves the count with integer division, so an odd 4097
                // becomes 2048.
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    this._shiftNumPerSubField /= 2;
                }
            }
            else
            {
                this._shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }


            // Must be stored before the private UpdateParameters runs, since that method reads
            // IsOpenClearBlankLine and ChipPropey from this field.
            this._scanBdProperty = scanBdProp;
            //扫描板核心参数的计算
            this.UpdateParameters(scanBdProp.DclkUnitCycle
                                  , scanBdProp.GCLKRate
                                  , (int)scanBdProp.StandardLedModuleProp.ScanType
                                  , vsFreq
                                  , scanBdProp.BlankUnitNumPerScan
                                  , scanBdProp.SubFields
                                  , ref scanBdProp.RefNumPerVs
                                  , ref scanBdProp.GrayDepth);

            //计算一定刷新率下能支持的最大灰度值
            scanBdProp.MaxGammaValue = this.GetMaxGammaValue(scanBdProp);

            //计算后倒换寄存器参数
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            // Both transfer counts written here are at least 3, because M2 is reset to 3 and any
            // computed value below 3 is raised to 3.
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            scanBdProp.IsEnableTranCntNum = true;

            // False when CaculateAllParameters caught an exception, so any fields it had not yet
            // reached keep their earlier values.
            return _isCaculateSucceeded;
        }

        /// <summary>
        /// Counts the modules that fit across the board in the data direction and multiplies by the
        /// points each module shifts. Example: a 256-wide board of 64-wide modules with 1024 points
        /// per table gives 4 * 1024 = 4096. A module width or height of 0 throws
        /// DivideByZeroException outside the try block, so it reaches the caller.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            //横向扫描
            int modItems = 0;//横向物理箱体个数
            // Horizontal line-return data divides widths and every other direction divides
            // heights; integer division drops partial modules.
            if (directionType == DataDirectionType.H_LINE_RETURN)
            {
                //横向扫描
                modItems = cabinetRealWidth / modWidth;
            }
            else
            {
                //纵向扫描
                modItems = cabinetRealHeight / modHeight;
            }
            return modItems * modTotalPointInTable;
        }

        /// <summary>
        /// 获取最大灰度值(倒换寄存器的GrayBit值加1即为最大灰度值)
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Without a board or chip property there is nothing to compute, so the 16-bit maximum
            // 65535 is returned.
            if (scanBoardProp == null || scanBoardProp.ChipPropey == null)
            {
                return 65535;
            }
            else
            {
                int refNumPerVs = scanBoardProp.RefNumPerVs;
                // Each sub-field counts as 4 gray steps, capped at 512 once SubField exceeds 128.
                int subField = (scanBoardProp.ChipPropey as ChipFM6373RGBVExtendProperty).SubField > 128 ? 512 : (scanBoardProp.ChipPropey as ChipFM6373RGBVExtendProperty).SubField * 4;
                // Example: Ref# 20 with SubField 64 gives 20 * 256 - 1 = 5119, while Ref# 200 with
                // SubField 200 gives 200 * 512 = 102400, which becomes 65535.
                if (refNumPerVs * subField < 65536)
                {
                    return refNumPerVs * subField - 1;
                }
                else
                {
                    return 65535;                    
                }

            }
        }

        /// <summary>
        /// 更新每场的行数，总的G_CLK个数，23位可移位寄存器的三个值以及亮度效率
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // Frame period in milliseconds: 60 Hz gives 16.667.
            this._fieldPeriod = 1000.0f / vsFreq;
            this._vsFreq = vsFreq;
            this._m1TranCntNum = 3;
            this._m2TranCntNum = 3;

            // A scan count of 1 uses the static blanking of 5 and a preset Ref# of 1; other counts
            // take the board's blanking units. CaculateAllParameters recomputes Ref# in both cases
            // unless it fails first.
            if (this._scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }

            // The wait time taken off each frame is 0.02 ms with blank-line clearing and 0.1 ms
            // without.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }


            _isCaculateSucceeded = true;
            this.CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            (_scanBdProperty.ChipPropey as ChipFM6373RGBVExtendProperty).RefNumPerVs = (ushort)refNumPerVs;
            // Gray depth is recomputed from the board's GclkNumPerScan after Ref# has been written
            // back.
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(this._scanBdProperty, this._scanBdProperty.GclkNumPerScan);
        }

        /// <summary>
        /// FM6373芯片扫描计算
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Any exception ends the calculation and is reported through the return value of the
            // public UpdateParameters. Fields already assigned in this call
            // keep their new values, and the rest keep earlier ones.
            try
            {
                // For this chip the GCLK cycle is set equal to the DCLK cycle, replacing the
                // GCLKRate passed in.
                this._gclkUnitCycle = this._dclkUnitCycle;
                int begin, highLevel, lowLevel;
                _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out begin, out highLevel, out lowLevel);

                //单个子场中，DOE低电平单元数
                float fixVaule = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f);
                // Example at 60 Hz with the 0.1 wait: (16.667 - 0.1) * 125 * 1000 is about
                // 2070833. With a DCLK cycle of 4 and 4096 shift units, this line gives 2070833 /
                // 4 - 50 - 20480, about 497178.
                float calVaule = fixVaule / _dclkUnitCycle - 50f - 5 * _shiftNumPerSubField;
                // Convert.ToInt32 rounds to nearest rather than truncating: with scan count 32,
                // 497178 / 512 = 971.05 gives 971. A DCLK cycle of 0 makes the value infinite, and
                // Convert.ToInt32 then throws OverflowException, which the catch turns into a
                // failed result.
                _totalUnitNumPerSubField = (Convert.ToInt32(calVaule / (16 * _scanCount)));

                #region 显示场的计算
                // Example continued with scan-part requirement 154, blanking 20 and M2 at 3:
                // numerator 2070833 - 120 - 12 = 2070701, per-Ref DCLKs (154 + 20) * 32 * 4 =
                // 22272 and transfer term 4 * 32 * 2 + 4 + 4 = 264. That gives Ref# = 2070701 /
                // 22536 = 91.9, truncated to 91.
                ChipFM6373RGBVExtendProperty chipExtendedProp = _scanBdProperty.ChipPropey as ChipFM6373RGBVExtendProperty;
                //计算Ref#（每场的行数）
                fixVaule = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                //回归求解:每个Ref里扫描的 DCLK数
                calVaule = (GetDcllkNumPerScanRegPart(chipExtendedProp) + this._blackingTime) * this._scanCount * this._dclkUnitCycle;
                //子场传输时间和显示消隐时间
                float tranAndShadowTime = (this._m2TranCntNum + 1) * this._scanCount * 2 + this._dclkUnitCycle + (this._m2TranCntNum + 1);
                //公式计算向下取值
                float tempRefNumPerVs = fixVaule / (calVaule + tranAndShadowTime);
                // The cast truncates toward zero. _realRefNumPerVs keeps a negative result, while
                // refNumPerVs is clamped to 1.
                _realRefNumPerVs = (int)tempRefNumPerVs;
                //每场行号不能为负数
                refNumPerVs = Math.Max(1, (int)tempRefNumPerVs);

                //反向计算DCLK数
                fixVaule = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                // With Ref# 91: 2070701 / 91 is about 22755, minus 8 gives 22747, / 32 gives
                // 710.8, minus 8 gives 702.8, / 4 gives 175.7, and minus blanking 20 gives 155.7,
                // which truncates to 155. Truncating Ref# leaves this slightly above the 154 the
                // forward step used.
                calVaule = _dclkUnitCycle + (_m2TranCntNum + 1);
                tranAndShadowTime = 2 * (_m2TranCntNum + 1);
                // The same Ref# equation solved back for the GCLK units per scan, using the
                // truncated refNumPerVs, which is at least 1 here.
                _totalGclkUintNumPerScan = (int)(((fixVaule / refNumPerVs - calVaule) / this._scanCount - tranAndShadowTime) / this._dclkUnitCycle - this._blackingTime);

                //计算M2子场传输次数
                fixVaule = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 29 * _dclkUnitCycle - _dclkUnitCycle);
                calVaule = (_totalGclkUintNumPerScan + this._blackingTime) * this._dclkUnitCycle * refNumPerVs * this._scanCount;
                tranAndShadowTime = refNumPerVs * this._dclkUnitCycle;
                float oddVaule = (2 * this._scanCount + 1) * refNumPerVs + 3;
                // Example continued: (2070713 - (155 + 20) * 4 * 91 * 32 - 91 * 4) / (65 * 91 + 3)
                // = (2070713 - 2038400 - 364) / 5918 = 5.4, and subtracting 1 then truncating
                // gives 4.
                _m2TranCntNum = (int)((fixVaule - calVaule - tranAndShadowTime) / oddVaule - 1);//向下取整后减1
                // The floor of 3 also covers negative results from frames with no spare time. The
                // brightness efficiency below then gives, for the same example, (16.567 / 16.667)
                // * (256 / 175 / 2), about 0.994 * 0.731 = 0.727.
                if (_m2TranCntNum < 3)
                { _m2TranCntNum = 3; }

                //亮度效率计算:设一行中扫描时间为基准，保证两端相同，故这里抛弃正反扫计算，认为正反扫时间相同。
                //单Ref内扫描时间与总场时间的比
                fixVaule = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod;
                //比上八分之一(含消隐时间)
                calVaule = (chipExtendedProp.SubField * 4) / (float)(_totalGclkUintNumPerScan + this._blackingTime) / 2;
                //计算结果
                _brightEfficiency = fixVaule * calVaule;
                #endregion
            }
            catch (Exception)
            {
                // Nothing is rethrown; the false flag is the only report of the error.
                _isCaculateSucceeded = false;
                /*捕获所有未知异常，不做处理，参数默认值*/
            }
        }

        #region 新一代芯片方法
        /// <summary>
        /// 当前芯片各分段RGB对消隐时间要求最大的时间
        /// </summary>
        private int GetDcllkNumPerScanRegPart(ChipFM6373RGBVExtendProperty extendProp)
        {
            // Each color's requirement is its first-line compensation time plus twice the shared
            // SubField, its shadow start time, its shadow elimination time and 1, and the largest
            // of the three colors is returned. Example: times 10, 5 and 10 with SubField 64 give
            // 10 + 128 + 5 + 10 + 1 = 154.
            int redFirstLine = extendProp.RedProperty.TheFirstLineSlantsDarkCompensationTime + extendProp.SubField * 2
                + extendProp.RedProperty.ShadowBeginEliminationTime + extendProp.RedProperty.ShadowEliminationTime + 1;

            int greenFirstLine = extendProp.GreenProperty.TheFirstLineSlantsDarkCompensationTime + extendProp.SubField * 2
                + extendProp.GreenProperty.ShadowBeginEliminationTime + extendProp.GreenProperty.ShadowEliminationTime + 1;

            int blueFirstLine = extendProp.BlueProperty.TheFirstLineSlantsDarkCompensationTime + extendProp.SubField * 2
                + extendProp.BlueProperty.ShadowBeginEliminationTime + extendProp.BlueProperty.ShadowEliminationTime + 1;
            int result = Math.Max(redFirstLine, Math.Max(greenFirstLine, blueFirstLine));
            return result;
        }
        #endregion
    }
}
