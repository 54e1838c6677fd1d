/*
 * Works out how many pixels a UCS8603 scan board can load in one frame, using the frame rate, the
 * clock-cycle setting and the gray depth. It then writes the derived clock-unit count back into
 * the board property. UpdateParameters is the only member that fills MaxLoadedPixels and
 * TotalGclkUnitNumPerScan, so both read 0 until it has succeeded. Most other capability values are
 * fixed at 0 or false.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS8603ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField = 0;
        protected int _totalGclkUintNumPerScan;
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
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            get { return false;}
        }
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        public static float SUBDIFF = 0.15F;

        protected static readonly int BLACKTIME_STATIC = 5;
        #region 据芯片自己保存下来的数据
        /// <summary>
        /// Not assigned in this class, so GclkNumPerRef and RefNumPerVs report 0 unless a subclass
        /// sets them.
        /// </summary>
        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }
        protected int _refNumPerVs = 0;
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;

            }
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
        #endregion
             private int _scanCount = 0;
             private byte _dclkUnitCycle = 0;
             private int key = 0;
        private float _fieldPeriod = 0;
        private float _brightEfficiency = 0.0f;
        private int _maxLoadedPixels = 0;

        private ChipUCS8603Caculator _chipCaculator = new ChipUCS8603Caculator();

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
            {            
                return false;
            }
            // Any exception, such as a null StandardLedModuleProp, makes the method return false.
            // Fields assigned before the failure keep their new values.
            try
            {
                LEDModuleProperty ledPorpery = scanBdProperty.StandardLedModuleProp;

                _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
                _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
                int GCLKRate = scanBdProperty.GCLKRate;
               
                // Frame period derived from the frame rate; 60 gives about 16.667.
                _fieldPeriod = 1000.0f / vsFreq;
           
              // At a GCLK rate of 128 the divisor adds 255 to the cycle value; otherwise the raw
              // cycle value is used.
              if (GCLKRate == 128)
                  {
                   key = _dclkUnitCycle + 255;
                  }
              else
                  {
                   key=_dclkUnitCycle;
                  }
              // With a 16.667 period, key 10 and gray depth 16: 16.667 × 1000000 / (10 × 8 × 16) ≈
              // 13020 pixels. Three fewer, 13017, becomes the clock-unit count.
              _maxLoadedPixels = (int)(_fieldPeriod *1000000/ (key* 8*scanBdProperty.GrayDepth));
                // In the default unchecked context the UInt16 cast keeps only the low 16 bits, so
                // a count above 65535 wraps.
                scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)(_maxLoadedPixels-3);
                _totalGclkUintNumPerScan = (UInt16)(_maxLoadedPixels-3);
          
                scanBdProperty.IsOpenClearBlankLine = false;
                return true;
            }
            catch (Exception)
            {                
                return false;
            }
        }
    }
}
