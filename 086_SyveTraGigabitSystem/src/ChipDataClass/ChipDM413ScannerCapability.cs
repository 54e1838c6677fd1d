/*
 * Computes the DM413 scan board's timing capacity from the board properties and the field rate.
 * The public UpdateParameters first works out the shift units per subfield from the module
 * geometry and records the scan count and DCLK unit cycle. It then calls the private overload,
 * which turns the field period and unit cycle into the unit count per subfield, the total per scan
 * and the maximum loaded pixels. The per-scan total is also written back into the
 * ScanBoardProperty, so callers can read it either from the getters or from that object.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDM413ScannerCapability : IScanBoardNewCapability
    {
        #region Field

        /// <summary>一个子场占用的总时间,即子场时间扣除消隐时间</summary>
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>GCLK时钟数/一条参考线</summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>参考线/vs</summary>
        protected int _refNumPerVs = 0;
        /// <summary>DCLK最小延迟周期</summary>
        private byte _dclkUnitCycle = 0;
        /// <summary>箱体扫描数值</summary>
        private int _scanCount = 0;
        /// <summary>场周期(ms)</summary>
        private float _fieldPeriod = 0;
        /// <summary>每子场移位单元数</summary>
        private int _shiftNumPerSubField = 0;
        /// <summary>亮效率</summary>
        private float _brightEfficiency = 0;
        public static float SUBDIFF=0.15f;
        /// <summary>最大装载像素点数，扫描板该参数是写死的，在12位和16位下都可工作，应对厂家要求</summary>
        private int _maxLoadedPixels = 0;
        /// <summary>消隐时间</summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// Time in milliseconds subtracted from the field period before the period is converted to
        /// clock units.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// A separate calculator from the one ChipDM413Info holds; it is used here only for the
        /// shift unit count.
        /// </summary>
        private ChipDM413Caculator _chipCaculator = new ChipDM413Caculator();
        #endregion

        #region IScanBoardNewCapability 成员

        /// <summary>
        /// 一个子场占用的总时间,即子场时间扣除消隐时间
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        /// <summary>
        /// 最大装载像素点数，扫描板该参数是写死的，在12位和16位下都可工作，应对厂家要求
        /// </summary>
        public int MaxLoadedPixels { get { return _maxLoadedPixels; } }
        /// <summary>
        /// 亮效率
        /// </summary>
        public float BrightEfficiency { get { return _brightEfficiency; } }
        /// <summary>
        /// 是否有最小满屏OE
        /// </summary>
        public bool IsHasMinimumOE { get { return false; } }
        /// <summary>
        /// 最小满屏OE
        /// </summary>
        public int MinimumOE { get { return 0; } }
        /// <summary>
        /// GCLK时钟数/一条参考线
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }
        /// <summary>
        /// 参考线/vs
        /// </summary>
        public int RefNumPerVs { get { return _refNumPerVs; } }

        /// <summary>
        /// 每场总扫描数
        /// </summary>
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }
        /// <summary>
        /// 每子场亮时间
        /// </summary>
        public int LightTimePerSubField { get { return 0; } }
        /// <summary>
        /// 总亮时间结果
        /// </summary>
        public int TotalLightCdfResault { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }
        //每场总扫描数
        protected int _totalGclkUintNumPerScan;


        /// <summary>
        /// 每场总装载数据行数（32*138、8097等情况）
        /// </summary>
        private int _minTotalGclkUnitNumPerScan;
        public int MinTotalGclkUnitNumPerScan 
        {
            get
            {
                return _minTotalGclkUnitNumPerScan;
            }
        }

        public bool UpdateParameters(Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                // Regular boards get their shift units from module size, point table, data
                // direction and board size. BRT6136Series multiplies the count by the serial
                // colour number, and symmetrical output halves it with integer division, so 97
                // becomes 48.
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(
                moduleProp.ModulePixelCols, moduleProp.ModulePixelRows,
                moduleProp.TotalPointInTable, moduleProp.DataDirectType,
                scanBdProperty.Width, scanBdProperty.Height);
                if (moduleProp.ScreenDriveType == ScreenDriveType.BRT6136Series)
                {
                    int colorNum = moduleProp.SerialColorNum;
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                // Irregular boards use the shift unit count stored on the property as it is.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            _scanBdProperty = scanBdProperty;
            _scanCount =(int) scanBdProperty.StandardLedModuleProp.ScanType;
            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;

            // Must come after the assignment to _dclkUnitCycle, because the private overload reads
            // that field rather than its own parameter.
            UpdateParameters(scanBdProperty, scanBdProperty.DclkUnitCycle, vsFreq);

            // The UInt16 cast keeps only the low 16 bits in an unchecked context, so results above
            // 65535 wrap around.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)this.TotalGclkUnitNumPerScan;

            // Clears the blank-line flag on the board property on every call.
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }
        private void UpdateParameters(ScanBoardProperty scanBdProperty, byte dclkUnitCycle, float vsFreq)
        {
            // Field period in milliseconds: 60 Hz gives 16.67 ms, while a zero vsFreq makes the
            // period infinite.
            _fieldPeriod = _fieldPeriod = 1000 / vsFreq;
            // Example: at 60 Hz with a unit cycle of 10, 125 × (16.667 − 0.1) × 1000 / 10 ≈
            // 207083. The unit cycle must be nonzero for this division.
            float totalGclkUnitNumPerSubfield = Convert.ToSingle(125 *
             (_fieldPeriod - _fieldWaitTime) * (1000) / _dclkUnitCycle);
            // Integer truncation turns 207083 / 32 = 6471.35 into 6471, and the per-scan total
            // takes that same value.
            _totalUnitNumPerSubField = (int)(totalGclkUnitNumPerSubfield / 32);
            _totalGclkUintNumPerScan = _totalUnitNumPerSubField;
            // Maximum loaded pixels stay 3 below the unit count, giving 6468 in the example.
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
        }
        #endregion
    }
}
