/*
 * Works out how many pixels can be loaded in one frame from the frame rate, the DCLK settings and
 * the serial dot count. It then writes the results derived from that back into the scan-board
 * property. UpdateParameters keeps the pixel count in a field that MaxLoadedPixels exposes. The
 * other capability values are constants, or fields that UpdateParameters does not assign.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS512_V2ScannerCapability : IScanBoardNewCapability
    {
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField;//每子场总的数据单元数
        protected int _gclkNumPerRef;//每参考周期的灰度时钟数（含有效消影GCLK）
        protected int _refNumPerVs;//每场的参考周期
        protected int _totalGclkUintNumPerScan;//每扫描行总的Gclk单元数       
        /// <summary>
        /// This is set only by UpdateParameters, and it stays zero until that method succeeds.
        /// </summary>
        private int _maxLoadedPixels;//装载灯的最大个数

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels 
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return 70f; }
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
            get { return 0; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            if (scanBdProp == null)
                return false;
            try
            {


                //消隐时间
                float blackTime = 0.1f;
                // Turning on clear-blank-line cuts blanking from 0.1 ms to 0.03 ms. The method
                // then turns the flag off, so a second call with the same property uses 0.1 ms.
                if (scanBdProp.IsOpenClearBlankLine)
                    blackTime = 0.03f;
                //一个场的周期(ms)
                float vsPeriod = 1000 / vsFreq;
                //Dclk频率(kHz)
                int dclkFrequence = (scanBdProp.GCLKRate << 8) + scanBdProp.DclkUnitCycle;

                // The int cast applies only to the subtraction. At 60 Hz with a 0.1 ms blank,
                // 16.667 - 0.1 - 0.16 = 16.407 truncates to 16 and gives 16000. With GCLKRate 1
                // and DclkUnitCycle 0 the DCLK frequency is 256, and with 16 serial dots the
                // divisor is 256 * 19 / 125 = 38 in integer division. 16000 / 38 = 421, and
                // subtracting 1 gives 420.
                _maxLoadedPixels = (int)(vsPeriod - blackTime - 0.16)
                    * 1000 / (dclkFrequence * (scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor + 3) / 125) - 1;

                // Following the example, 420 - 3 = 417. A result below 3 wraps around in the
                // unchecked ushort cast.
                scanBdProp.TotalGclkUnitNumPerScan = (ushort)(this._maxLoadedPixels - 3);
                scanBdProp.IsOpenClearBlankLine = false;
                // The gray depth is set equal to the serial dot count per colour.
                scanBdProp.GrayDepth = scanBdProp.StandardLedModuleProp.SerialDotsNumPerColor;
                return true;
            }
            catch (Exception)
            { 
                // Any exception, such as a divisor of zero, ends here. It is thrown before the
                // scan property is changed, so the caller gets false with the property unmodified.
                return false;
            }
        }
    }
}
