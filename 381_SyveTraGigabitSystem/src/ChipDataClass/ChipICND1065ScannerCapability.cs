/*
 * Turns a scan board's module layout, clock cycles and VS frequency into timing values for the
 * ICND1065 chip and writes them back onto the ScanBoardProperty. The public UpdateParameters first
 * works out the shift count per subfield and stores the property. It then calls the private
 * overload, which sets the cycles, blanking and field wait time before CaculateAllParameters
 * computes pixel capacity, refresh count, GCLK units per scan, the M2 count and brightness
 * efficiency. The public method then derives the gamma maximum from the updated refresh and GCLK
 * counts and copies the results onto the property. The read-only properties expose the latest
 * results, and several of them report fixed zeros.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 时钟电流芯片的扫描板功能实现类.
    /// </summary>
    public class ChipICND1065ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Milliseconds subtracted from the field period in both subfield time formulas of
        /// CaculateAllParameters.
        /// </summary>
        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// Blanking time used in place of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        /// <summary>
        /// Refresh count read from the red cluster setting before it is rounded to the 128 limit.
        /// </summary>
        private int _realRefNumPerVs;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private float _brightEfficiency;
        private int _blackingTime;
        protected int _gclkNumPerScan;
        private ScanBoardProperty _scanBdProperty;
        private ChipICND1065Caculator _chipCaculator = new ChipICND1065Caculator();
        private float _vsFreq = 60f;
        private float _fieldWaitTime = 0.1f;
        /// <summary>
        /// Transfer counts enter the timing formulas as (count + 1). Both are reset to 3 on each
        /// update, and the M2 count is then recomputed and capped at 3.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        ///  时钟电流构造函数.
        /// </summary>
        public ChipICND1065ScannerCapability()
        {
            // Each update overwrites this with 0.02 or 0.1, so this value holds only until the
            // first update.
            _fieldWaitTime = 0.05f;
        }

        /// <summary>
        /// 总像素数（每个子场）.
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 每个子场可加载的最大像素数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the computed capacity, so a capacity of 1000 reports 997.
                return _totalUnitNumPerSubField - 3;
            }
        }

        #region 亮度效率
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        #endregion

        /// <summary>
        /// 是否支持最小消隐
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小消隐的数值
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 级联时钟数/行发送。
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每个VS的刷新次数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int RealRefNumPerVs
        {
            get { return _realRefNumPerVs; }
        }

        /// <summary>
        /// 单个子场的移位时钟数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 子场亮时间((t1=mclk×spwid)。
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// OE消隐计数(t2=mclk×ofwid)。
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 保留计数2.
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// The shift count must be set and _scanBdProperty assigned before the private overload
        /// runs, because that overload and CaculateAllParameters read both. RefNumPerVs is passed
        /// by ref so the property receives the recomputed refresh count.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from how many modules lie along the data
            // direction. Irregular boards take ShiftUnitNum as stored.
            if (!scanBdProperty.IsIrRegular)
            {
                // 统计每子场总计有多少点
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                ledModuleProperty.ModulePixelRows, ledModuleProperty.TotalPointInTable,
                ledModuleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                // Serial reverse output multiplies the count by the colour number, so 256 points
                // with 3 colours gives 768.
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.Serial_Reverse_Output)
                {
                    int colorNum = ledModuleProperty.SerialColorNum;
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }

                // Halves the count with integer division, so 769 becomes 384.
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            _scanBdProperty = scanBdProperty;
            // The scan type enum value is passed as the scan count.
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);
            // 更新灰度表最大值
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            // These are copied only after the private overload has run, because that is where
            // TotalGclkUnitNumPerScan and the M2 count are recomputed.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }

        /// <summary>
        ///计算移位数. 
        /// </summary>
        /// <param name="modWidth">模组宽(列).</param>
        /// <param name="modHeight">模组高(行).</param>
        /// <param name="modTotalPointInTable">模组每表点数.</param>
        /// <param name="directionType">数据流方向.</param>
        /// <param name="cabinetRealWidth">箱体实际宽(列).</param>
        /// <param name="cabinetRealHeight">箱体实际高(行).</param>
        /// <returns>移位数.</returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, Common.DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int count = 0;
            // 数据流方向 横向
            if (directionType == DataDirectionType.Level)
            {
                // Integer division counts only whole modules: a 250-column cabinet of 64-column
                // modules gives 3, which is then multiplied by the points per table.
                count = cabinetRealWidth / modWidth;
            }
            else
            {
                count = cabinetRealHeight / modHeight;
            }

            return count * modTotalPointInTable;
        }

        /// <summary>
        /// 获取灰度表最大值
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // With chip extension properties present, the result is refresh count times GCLK count
            // per scan, doubled, minus one, so 64 × 64 × 2 − 1 = 8191.
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                int refNum = scanBoardProp.RefNumPerVs;
                int gclkNum = scanBoardProp.GclkNumPerScan;
                return refNum * gclkNum * 2 - 1;
            }
            return 65535; // 默认16bit
        }

        /// <summary>
        /// 根据指定参数更新参数.
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK时钟长度.</param>
        /// <param name="gclkUnitCycle">GCLK时钟长度.</param>
        /// <param name="scanCnt">扫描次数.</param>
        /// <param name="vsFreq">VS频率.</param>
        /// <param name="blackTime">黑场时间.</param>
        /// <param name="partNumPerRef">每刷新的分区DCLK(时钟芯片分区).</param>
        /// <param name="refNumPerVs">每VS的刷新数.</param>
        /// <param name="grayScale">灰度级.</param>
        private void UpdateParameters(byte dclkUnitCycle, Byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
            int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds, so 60 Hz gives about 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // A single scan uses the fixed blanking time. The refresh count of 1 set here is
            // replaced by CaculateAllParameters afterwards.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // The wait time only affects the frame budget used to compute the M2 count.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            // The refresh count is copied to the board property and, when present, to the ICND1065
            // extension, so the two hold the same value.
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            // 保存刷新次数的值
            ChipICND1065RGBVExtendProperty chipExtendProp = _scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty;
            if (chipExtendProp != null)
            {
                chipExtendProp.RefNumPerVs = (ushort)refNumPerVs;
            }
            Nova.Lct.Framework.Common.Log.ChipLog.LogInfo(String.Format("输出接收卡对象基本信息刷新次数的值，公式计算中{0}", _scanBdProperty.RefNumPerVs));
        }

        /// <summary>
        /// 计算所有参数.
        /// </summary>
        /// <param name="refNumPerVs">刷新次数输入输出参数.</param>
        /// <param name="partNumPerRef">分区数.</param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Any exception raised below is caught and ignored, leaving the fields computed up to
            // that point.
            try
            {
                ChipICND1065RGBVExtendProperty extenprop = new ChipICND1065RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null)
                {
                    extenprop = _scanBdProperty.ChipPropey as ChipICND1065RGBVExtendProperty;

                }
                // The extension receives the scan count, and its SubField decides the GCLK count
                // per scan.
                extenprop.NumToSubFiled = (UInt16)_scanCount; // 设置扫描数
                int gclkNumPerScanReg = GetDcllkNumPerScanRegPart(extenprop);
                // 更新每子场发送的数据行
                _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScanReg;

                // 子场时间.
                float tsub = 125 * (_fieldPeriod - SUBDIFF - 3) * 1000;
                // First pass: tsub is 125 × 1000 × (period − 3.15), which is about 1,689,583 at 60
                // Hz. The data shift time is taken from it, the rest is split over the scans,
                // per-unit overheads are removed, and the result is divided by 14 and the DCLK
                // cycle.
                float tp = (65 + (_shiftNumPerSubField + 8)) * _dclkUnitCycle + 6 * (_m1TranCntNum + 1);//数据移动时间

                float tsp = (_dclkUnitCycle + (_m1TranCntNum + 1));
                _totalUnitNumPerSubField = (int)(((((tsub - tp) / _scanCount) - tsp) / 14 - (_m1TranCntNum + 1)) / _dclkUnitCycle);
                float refreshTheNumberOfClusters = extenprop.RedProperty.RefreshTheNumberOfClusters;
                _realRefNumPerVs = (int)refreshTheNumberOfClusters;
                int tempRefNumPerVs = (int)refreshTheNumberOfClusters;
                // Counts above 128 are divided by 2, 4, 8 and so on until the truncated quotient
                // is 128 or less, then multiplied back. For example, 301 gives 150 and then 75, so
                // the result is 75 × 4 = 300.
                if ((int)refreshTheNumberOfClusters > 128)
                {
                    int i = 1;
                    while (true)
                    {
                        ushort n = (ushort)((int)refreshTheNumberOfClusters / Math.Pow(2, i));
                        if (n <= 128)
                        {
                            tempRefNumPerVs = (int)(n * Math.Pow(2, i));
                            break;
                        }
                        i++;
                    }
                }

                // Negative counts become 0.
                _refNumPerVs = Math.Max(0, tempRefNumPerVs);



                refNumPerVs = _refNumPerVs;


                _scanBdProperty.RefNumPerVs = refNumPerVs;
                // A zero refresh count stops here, leaving GCLK units, the M2 count and brightness
                // efficiency from the previous update.
                if (_refNumPerVs == 0)
                {
                    return;
                }
                // 每帧时间
                tsub = 125 * (_fieldPeriod - SUBDIFF) * 1000;
                // The second pass uses the frame time without the 3 ms margin. It spreads GCLK
                // units over refreshes and scans, then removes the blanking units.
                tp = 27 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1);

                // 刷新次数计算扫描次数
                _totalGclkUintNumPerScan = (int)(((((tsub - tp) / _refNumPerVs) - (_gclkUnitCycle + _m2TranCntNum + 1)) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime);

                // The M2 count is the spare frame time, after the first line and the GCLK and
                // blank units of all scans and refreshes, divided into per-transfer slots. It can
                // come out negative and is capped at 3 below.
                float tfrm = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
                float tfl = 27 * _dclkUnitCycle + _gclkUnitCycle;
                float tt = (_totalGclkUintNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * _scanCount * refNumPerVs * _gclkUnitCycle;
                _m2TranCntNum = (int)(((tfrm - tfl - tt) - _gclkUnitCycle * refNumPerVs - 2 * _scanCount * refNumPerVs - _refNumPerVs - 3) / (_refNumPerVs + 2 * _scanCount * refNumPerVs + 3));
                _m2TranCntNum = _m2TranCntNum < 3 ? _m2TranCntNum : 3;

                // 将电流单位转换为亮度效率
                byte shiftNum = 0;
                // Same SubField mapping as GetDcllkNumPerScanRegPart: 0 gives 32, 1 gives 64, and
                // anything else gives 128.
                if (extenprop.SubField == 0)
                {
                    shiftNum = 32;
                }
                else if (extenprop.SubField == 1)
                {
                    shiftNum = 64;
                }
                else
                {
                    shiftNum = 128;
                }

                // Clock in Hz built from the DCLK cycle and the P/(M×N) ratio. Efficiency is shift
                // count × refresh count × scan count × VS frequency divided by this clock.
                double lswClk = (125.0 / _scanBdProperty.DclkUnitCycle) * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN) * 1000000);
                _brightEfficiency = (float)(shiftNum * _refNumPerVs * extenprop.NumToSubFiled * _vsFreq / lswClk);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 寄存器报文表达的行数，量化之后的总分区/子场数.
        /// </summary>
        /// <param name="extendProp">扩展属性.</param>
        /// <returns>分区数.</returns>
        private int GetDcllkNumPerScanRegPart(ChipICND1065RGBVExtendProperty extendProp)
        {
            // Returns 0 when no extension is given.
            if (extendProp != null)
            {
                return extendProp.SubField == 0 ? 32 : (extendProp.SubField == 1 ? 64 : 128);
            }
            return 0;
        }
    }
}
