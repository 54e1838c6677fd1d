/*
 * Derives QS2633 refresh capacity from the scan board's DCLK cycle and writes results back into
 * the scan board property. UpdateParameters must run before the capacity properties are read,
 * because until then the per-subfield total is zero and MaxLoadedPixels is -3. Only the
 * per-subfield unit count and the chip's BaudRate are computed here; the remaining timing
 * properties report zero or false.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipQS2633ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalGclkUintNumPerScan;
        #region 对外属性

        /// <summary>
        /// 子场消隐时间
        /// </summary>
        public static float SUBDIFF = 0.15f;

        protected static readonly int BLACKTIME_STATIC = 5;

        public int TotalUnitNumPerSubField => _totalUnitNumPerSubField;

        /// <summary>
        /// Three units below the per-subfield total; UpdateParameters subtracts another 3 when it
        /// stores the board's TotalGclkUnitNumPerScan.
        /// </summary>
        public int MaxLoadedPixels => TotalUnitNumPerSubField - 3;

        public float BrightEfficiency => _brightEfficiency;

        //隐藏
        public bool IsHasMinimumOE => false;

        public int MinimumOE => 0;

        public int GclkNumPerRef => _gclkNumPerRef;

        public int RefNumPerVs => _refNumPerVs;

        public int TotalGclkUnitNumPerScan => _totalGclkUintNumPerScan;

        public int LightTimePerSubField => 0;

        public int TotalLightCdfResault => 0;

        public int LightTimeNum2 => 0;

        #endregion


        #region Protected

        /// <summary>
        /// 每个子场DCLK的个数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 每编刷新的GCLK个数
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 每场的刷新的次数
        /// </summary>
        protected int _refNumPerVs = 0;

        #endregion
        #region 私有变量

        ChipQS2633Caculator _chipCaculator = new ChipQS2633Caculator();

        private ushort _dclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _brightEfficiency = 0;

        #endregion

        #region 外部接口
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (null == scanBdProperty)
            {
                return false;
            }
            try
            {
                LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;

                // GCLKRate 128 marks a cycle above 255 stored less 255, as for 400 kHz (312).
                _dclkUnitCycle = (ushort)(scanBdProperty.GCLKRate == 128 ? scanBdProperty.DclkUnitCycle + 255 : scanBdProperty.DclkUnitCycle);
                // Field period in milliseconds; for example, 60 Hz gives about 16.67.
                _fieldPeriod = 1000f / vsFreq;
                ChipQS2633RGBVExtendProperty chipProp = scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
                if (chipProp != null)
                {
                    // 最大刷新点数=16558.6 / DCLKTime / 每个点的点长
                    _totalUnitNumPerSubField = (int)Math.Floor((16558.6 / (_dclkUnitCycle * 8f / 1000))/ 10);
                    // BaudRate receives the restored cycle, so a stored 57 with GCLKRate 128
                    // becomes 312.
                    chipProp.BaudRate = _dclkUnitCycle;
                }

                //下位机 MaxLoadedPixels，1/3total
                scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(MaxLoadedPixels - 3);
                scanBdProperty.IsOpenClearBlankLine = false;

                // Raises the physical group count to at least 32 before the logical count is
                // derived from it, so these two lines must stay in this order.
                scanBdProperty.PhysicalDataGroupNum = scanBdProperty.PhysicalDataGroupNum < 32 ? 32 : scanBdProperty.PhysicalDataGroupNum;
                scanBdProperty.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProperty);
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as one from a null StandardLedModuleProp, yields false, and
                // fields assigned before the throw keep their new values.
                return false;
            }
        }
        #endregion
    }
}
