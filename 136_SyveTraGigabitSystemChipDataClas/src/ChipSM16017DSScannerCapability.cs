/*
 * Computes SM16017DS timing values for a scan board: shift count per subfield, light time per
 * subfield, total units per subfield, brightness efficiency and minimum OE.
 * UpdateParameters(ScanBoardProperty, float) is the entry point; it stores the board, derives the
 * shift count, runs the private calculation chain and writes total units and light time back into
 * the board. The calculations share state through fields and must run in order, because each step
 * reads results of earlier ones. The read-only properties only return the values from the last
 * update, and stay zero before the first call.
 */
using System;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16017DSScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.1f;

        private int _grayDepth = 0;
        protected GrayModeType _grayMode;
        protected LowGrayQueryMode _queryMode;

        private byte _dclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0f;
        private float _vsFreq = 60f;
        private int _blackingTime = 0;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private GrayRealizeType _grayRealize = GrayRealizeType.FPGARealize;
        protected int _lowGrayCompensation = 0;
        protected int _shiftNumPerSubField = 0;
        private ScanBoardProperty _scanBdProperty = null;
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0f;
        protected int _minOE = 0;

        /// <summary>
        /// Set by GetLightTimePerSubField during an update; GetTotalUnitNumPerSubField and
        /// GetBrightEfficiency both read it.
        /// </summary>
        public int LightTimePerSubField { get; private set; } = 0;

        public int TotalLightCdfResault { get; private set; } = 0;

        public int LightTimeNum2 { get; private set; } = 0;

        protected int _partNumPerRef = 0;

        protected int _gclkNumPerRef = 0;

        protected int _refNumPerVs = 0;

        protected int _totalGclkUnitNumPerScan = 0;

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }
        /// <summary>
        /// Three units are held back from the total, e.g. 100 total units allow 97 loaded pixels.
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        public bool IsHasMinimumOE
        {
            get { return true; }
        }
        public int MinimumOE
        {
            get
            {
                return _minOE;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUnitNumPerScan;
            }
        }

        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }


        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        #region 配置
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            this._scanBdProperty = scanBdProperty;

            _shiftNumPerSubField = GetShiftNumPerSubField(scanBdProperty);

            // The shift count must be set before this call because GetLightTimePerSubField
            // subtracts time for it.
            bool ret = UpdateParameters(vsFreq);
            //计算完所需总Unit以后，设置总Unit,低灰数据写数阈值
            _scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            _scanBdProperty.LightTime = LightTimePerSubField;

            #region SM16017DS 配置三态状态
            // These tristate settings are forced to fixed values on every update, whatever the
            // board held before.
            scanBdProperty.IsEnableTranCntNum = false;
            scanBdProperty.M1TranCntNum = 3;
            scanBdProperty.M2TranCntNum = 3;
            #endregion
            return ret;
        }

        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int ret = 0;
            LEDModuleProperty ledmodule = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from the module layout; irregular ones take
            // ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                int temp = 0;

                // Counts modules along the data direction, with integer division: a board 128 wide
                // with 32-column modules gives 4.
                if (ledmodule.DataDirectType == DataDirectionType.Level)
                {
                    temp = scanBdProperty.Width / ledmodule.ModulePixelCols;
                }
                else
                {
                    temp = scanBdProperty.Height / ledmodule.ModulePixelRows;
                }

                // E.g. 4 modules times 512 points in the table gives 2048 shifts.
                ret = temp * ledmodule.TotalPointInTable;

                // For this drive type every serial color is shifted in turn, so the count is
                // multiplied by SerialColorNum.
                if (ledmodule.ScreenDriveType == ScreenDriveType.S5HM138D)
                {
                    int iSerColorNum = ledmodule.SerialColorNum;
                    ret = (iSerColorNum) * ret;
                }

                // Symmetrical output halves the count with integer division, e.g. 2048 becomes
                // 1024.
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    ret /= 2;
                }

            }
            else
            {
                ret = scanBdProperty.ShiftUnitNum;
            }

            return ret;
        }

        #endregion

        #region 计算
        private bool UpdateParameters(float vsFreq)
        {
            // Copies the board's settings into fields first, since every Get method below reads
            // the fields rather than the board.
            _queryMode = _scanBdProperty.LowGrayQuery;

            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _grayDepth = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;
            _grayRealize = _scanBdProperty.GrayRealize;
            // Field period in milliseconds, e.g. 60 Hz gives about 16.667.
            _fieldPeriod = 1000 / (vsFreq);
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;

            _partNumPerRef = _scanBdProperty.SubFields;
            _lowGrayCompensation = _scanBdProperty.LowGrayCompensation;

            // Order matters: total units use the light time, and the minimum OE uses the total
            // units.
            LightTimePerSubField = GetLightTimePerSubField();
            _totalUnitNumPerSubField = GetTotalUnitNumPerSubField();
            _brightEfficiency = GetBrightEfficiency();
            _minOE = GetMinOE();
            // A negative result is clamped to zero.
            _minOE = (_minOE > 0) ? _minOE : 0;

            return true;
        }

        protected int GetLightTimePerSubField()
        {
            int lightTime = 0;

            // The field period is scaled by 1,000,000 and a fixed 80,000 is deducted; every term
            // subtracted below uses the same scale.
            double iFieldTime = 1000 * 1000 * (_fieldPeriod) - 80 * 1000; //OVER TEMP TIME

            //htp double pulse
            double iBlankingTime = ((_blackingTime + 3) * _scanCount + 1) * _refNumPerVs * _partNumPerRef + 2 * _shiftNumPerSubField + 8;

            // Blanking count example: blank units 2, scan count 16, one refresh and one subfield,
            // 1024 shifts gives ((2+3)*16+1)*1*1 + 2*1024 + 8 = 2137, which is then multiplied by
            // DCLK unit cycle and 8.
            double iBlankTime = iBlankingTime * _dclkUnitCycle * 8;

            // Fixed extra cost of 4*4*8 per scan line per refresh and subfield.
            double iAdditionalTime = _refNumPerVs * _partNumPerRef * _scanCount * 4 * 4 * 8;

            // Low-gray compensation adds cost per scan line per refresh and subfield, so a larger
            // compensation shortens light time.
            double iCompensationInLowFiled = _refNumPerVs * _partNumPerRef * _scanCount * _lowGrayCompensation * 8;

            double iTotalAvailableTime = iFieldTime - iBlankTime - iAdditionalTime - iCompensationInLowFiled;

            double iMaxGclkWhenHighSubFiled = 0;
            double fTableOESum = 0;

            // The gray tables are looked up for NSM16017, not NSM16017DS, so this chip shares
            // them.
            iMaxGclkWhenHighSubFiled = OEFileCreator.GetMaxValueOfHighSubFiled(_grayDepth, _partNumPerRef, ChipType.NSM16017);

            fTableOESum = OEFileCreator.GetGrayTableOESum(_grayMode, _grayDepth, _partNumPerRef, ChipType.NSM16017);

            double interval =  iTotalAvailableTime * iMaxGclkWhenHighSubFiled;

            // The remaining time is scaled by the largest high-subfield GCLK weight and spread
            // over the table's OE sum, 8 and the scan count; the result is truncated to an int.
            lightTime = (int)(interval / (fTableOESum * 8 * _scanCount));

            return lightTime;
        }

        private int GetTotalUnitNumPerSubField()
        {
            //总Unit
            int minTotalGclkWeight = OEFileCreator.MinTotalGclkWeightOfHighSubFiled(_grayMode, _grayDepth, _partNumPerRef, ChipType.NSM16017);

            // Light time is divided by 2 to the power of the smallest weight and by the DCLK unit
            // cycle, then truncated: 4000 / 8 / 5 gives 100.
            int totalUnitNumPerSubField = (int)(LightTimePerSubField / Math.Pow(2, minTotalGclkWeight) / _dclkUnitCycle);

            return totalUnitNumPerSubField;
        }

        private float GetBrightEfficiency()
        {
            float iBriEffi = 0.0f;

            float allSSTTime, allVSTime;

            //22:分场数   /2是记满包*8  /ScanType扫描场次数  /2脚管
            int fieldNum = OEFileCreator.GetSubfieldsNumInTable(_grayDepth, _partNumPerRef);
            // Total lit time over a frame, compared with the scaled field period below; the
            // quotient is the fraction of the frame spent lit.
            allSSTTime = fieldNum * 2 * LightTimePerSubField * 8 * _scanCount * _refNumPerVs;
            allVSTime = _fieldPeriod * 1000 * 1000;

            iBriEffi = allSSTTime / (float)allVSTime;

            return iBriEffi;
        }

        private int GetMinOE()
        {
            float fMinOEMulit = 0.0f;
            fMinOEMulit = (float)Math.Pow(2, GetOERatio(_grayDepth, _grayMode));
            // The last two units are excluded: 100 total units at cycle 5 give 98 * 5 = 490, and a
            // ratio of -1 halves it to 245.
            int minUnit = (_totalUnitNumPerSubField - 2) * _dclkUnitCycle;

            return (int)(minUnit * fMinOEMulit);
        }

        /// <summary>
        /// 用bit15权重条数算理论OE比例，只用于算理论mimOE
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        private int GetOERatio(int grayScale, GrayModeType grayMode)
        {
            // Halves the bit-15 subfield count once per gray bit from the top; while it is 1 or
            // more the result stays 0, and each later bit subtracts 1.
            int subField15 = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int ret = 0;
            int mutiTimes = subField15;
            // Trace with grayScale 16 and count 4: counts 4, 2, 1 keep 0, the remaining 13 bits
            // give -13, so the OE multiplier is 2^-13.
            for (int i = grayScale - 1; i >= 0; i--)
            {
                if (mutiTimes >= 1)
                {
                    ret = 0;
                }
                else
                {
                    ret--;
                }
                mutiTimes = mutiTimes / 2;
            }

            return ret;
        }
        #endregion


    }
}
