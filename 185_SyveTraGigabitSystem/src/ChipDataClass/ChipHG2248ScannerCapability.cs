/*
 * Derives per-frame load limits from a ScanBoardProperty and a field frequency, and writes one of
 * them back into the board. UpdateParameters is the one method that changes state: it stores the
 * DCLK cycle, a divisor key and the max loaded pixel count, which later reads of MaxLoadedPixels
 * return. The other read-only properties return stored fields or fixed constants.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description of ChipHG2248ScannerCapability: 扫描板性能描述类
    /// </summary>
    public class ChipHG2248ScannerCapability : IScanBoardNewCapability
    {
        #region new
        public int TotalUnitNumPerSubField { get { return this._totalUnitNumPerSubField; } }
        public int MaxLoadedPixels { get { return this._maxLoadedPixels; } }
        public float BrightEfficiency { get; set; }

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
            get
            {
                return this._gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get { return this._refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return this._totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2 { get; set; }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        #endregion
        #region 变量
        // 子场与子场之间容许的亮度偏差值
        public static readonly float SUBDIFF = 0.15f;
        // 扫描黑场的灰度值
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle = 0;
        /// <summary>
        /// The divisor from the last UpdateParameters call, kept between calls.
        /// </summary>
        private int key = 0;
        private int _maxLoadedPixels = 0;
        #endregion 变量
        #region IScanBoardNewCapability
        /// <summary>
        /// 根据扫描板的属性参数更新扫描板描述参数
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp,float vsFreq)
        {
            // A null board returns false without touching any field.
            if (scanBdProp == null)
                return false;
            try
            {
                this._dclkUnitCycle = scanBdProp.DclkUnitCycle;

                int gclkRate = scanBdProp.GCLKRate;
                // vsTime is the frame time in milliseconds; for example, 60 gives about 16.667.
                float vsTime = 1000 / (float)vsFreq; //1000:指场频计算时，ms换算为us
                // GCLK rate 0x80 adds 0xFF to the DCLK unit cycle. Any other rate uses the cycle
                // as is, so the auto-set default of 156 stays 156.
                if (gclkRate == 0x80)
                {
                    //128
                    key = (this._dclkUnitCycle + 0xff);
                }
                else
                {
                    key = (this._dclkUnitCycle);
                }
                // The frame time is scaled to nanoseconds and divided by key * 8 * dots per
                // colour. At 60 with key 156 and 8 dots, 16666667 / 9984 gives 1669 after
                // truncation to int.
                this._maxLoadedPixels = (int)(vsTime * 1000 * 1000 / (key * 8 * scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor));
                // With the example above, this writes 1669 - 3 = 1666 into the board; the ushort
                // cast keeps the low 16 bits.
                scanBdProp.TotalGclkUnitNumPerScan = (ushort)(this._maxLoadedPixels - 3);
                scanBdProp.IsOpenClearBlankLine = false;
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as a missing StandardLedModuleProp, becomes false; fields
                // assigned before the failure keep their new values.
                return false;
            }

        }

        #endregion 为了满足接口编写的方法
    }
}
