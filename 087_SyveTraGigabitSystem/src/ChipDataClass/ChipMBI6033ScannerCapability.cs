/*
 * Derives MBI6033 scan-board timing figures from a board property and a refresh rate. The public
 * UpdateParameters first works out the shift units per subfield, then takes the scan count and
 * DCLK cycle from the board. It then runs the private overload, which turns the field period into
 * units per subfield and a maximum loaded-pixel count. Results stay in fields read through the
 * properties, which reflect the latest update and read as zero before any update.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI6033芯片的扫描板参数类
    /// </summary>
    public class ChipMBI6033ScannerCapability : IScanBoardNewCapability
    {

        #region 成员变量

        public static float SUBDIFF = 0.15f;

        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 用于计算时，中间变量，
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        private byte _dclkUnitCycle = 0;
        /// <summary>
        /// MBI6033芯片对应的扫描类型
        /// </summary>
        private int _scanCount = 0;
        /// <summary>
        /// 场周期 = 1000 / freqence ms
        /// </summary>
        private float _fieldPeriod = 0;
        private int _shiftNumPerSubField = 0;

        private float _brightEfficiency = 0;
        private int _minTotalGclkUnitNumPerScan;
        private int _maxLoadedPixels = 0;

        /// <summary>
        /// A fixed 0.1 ms per field, subtracted from the field period before the unit count is
        /// computed.
        /// </summary>
        float _fieldWaitTime = 0.1f; //ms


        private ScanBoardProperty _scanBdProperty = null;

        private ChipMBI6033Caculator _chipCaculator = new ChipMBI6033Caculator();
        #endregion
        public ChipMBI6033ScannerCapability()
        {

        }
        #region property
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// No minimum OE applies to this chip, and the light-time figures further down are also
        /// fixed at zero.
        /// </summary>
        public bool IsHasMinimumOE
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

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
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

        public int LightTimePerSubField
        {
            get { return 0; }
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

        public int MinTotalGclkUnitNumPerScan
        {
            get { return _minTotalGclkUnitNumPerScan; }
        }
        #endregion property

        #region 方法

        /// <summary>
        /// 在全局信息或IR配置信息发生变化或参数变化时，该方法负责用户界面参数的计算和更新。
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">刷新率</param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty stdLedModuleProp = scanBdProperty.StandardLedModuleProp;
            // A regular layout supplies the shift unit count directly. Otherwise it is computed
            // from the standard module's size, point table and data direction, then scaled. For
            // example, 40 units with 3 serial colours become 120, and 120 halves to 60 when left
            // and right outputs share the board; integer division means 121 would also give 60.
            if (scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            else
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(stdLedModuleProp.ModulePixelCols, stdLedModuleProp.ModulePixelRows,
                                            stdLedModuleProp.TotalPointInTable, stdLedModuleProp.DataDirectType,
                                            scanBdProperty.Width, scanBdProperty.Height);
                //多色模组，最终结果乘以颜色的个数
                if (stdLedModuleProp.ScreenDriveType == ScreenDriveType.InputMulti)
                {
                    int colorand2 = stdLedModuleProp.SerialColorNum;
                    _shiftNumPerSubField = colorand2 * _shiftNumPerSubField;

                }
                // 根据扫描板左右复用时，进行对应处理
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }

            _scanBdProperty = scanBdProperty;
            //MBI6033 芯片扫描方式
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            UpdateParameters(scanBdProperty, scanBdProperty.DclkUnitCycle, vsFreq);
            // Writes the result back into the board property, truncated to ushort, and turns off
            // blank-line clearing; the method always returns true.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(TotalGclkUnitNumPerScan);
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        /// <summary>
        /// 重载的计算方法
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="vsFreq"></param>
        private void UpdateParameters(ScanBoardProperty scanBdProperty, byte dclkUnitCycle, float vsFreq)
        {
            // 场周期
            _fieldPeriod = _fieldPeriod = 1000 / (vsFreq);

            // Units per subfield are 125 * (period - 0.1) * 1000 / DCLK cycle, less 488, then
            // divided by scanCount * 18 and truncated. At 60 Hz the period is 16.667 ms; a cycle
            // of 4 gives 517708 - 488 = 517220, and a scan count of 8 gives 517220 / 144 = 3591,
            // so MaxLoadedPixels is 3588. Every division here is floating-point, so a zero rate,
            // cycle or scan count yields infinity instead of an exception.
            float temp = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f / (_dclkUnitCycle) - 440 - 48);
            _totalUnitNumPerSubField = (int)((temp) / (_scanCount * 6 * 3));
            _maxLoadedPixels = _totalUnitNumPerSubField - 3 ;
        }



        #endregion 方法


    }
}
