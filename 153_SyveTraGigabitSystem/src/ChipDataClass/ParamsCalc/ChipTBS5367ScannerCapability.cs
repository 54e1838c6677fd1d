/*
 * Works out TBS5367 scan timing for a board. UpdateParameters sizes the shift chain per sub-field,
 * runs the timing model for the frame rate, and exposes the results through read-only properties
 * such as TotalUnitNumPerSubField, MaxLoadedPixels and BrightEfficiency; it also writes several of
 * them back into the ScanBoardProperty. The stored board, the transfer counts and the
 * per-sub-field shift count are shared between the public method and its private helpers, so the
 * private UpdateParameters only works after the public one has stored the board. Results stay
 * cached until the next update.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass.ParamsCalc
{
    public class ChipTBS5367ScannerCapability : IScanBoardNewCapability
    {
        #region 变量
        protected int _totalGclkUintNumPerScan;

        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0;

        /// <summary>
        /// Blanking time used in place of the caller's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        #endregion

        public float _fieldWaitTime { get; set; }
        public float _vsFreq { get; set; } = 60.0f;
        public int _blackingTime { get; set; } = 0;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private int _maxLoadedPixels = 0;
        private readonly ChipTBS5367Caculator _chipCaculator = new ChipTBS5367Caculator();
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected float _gclkNumPerScan = 0;
        protected float _gclkFreq = 0;
        protected int _refNumPerVs = 0;
        ScanBoardProperty _scanBdProperty = null;
        #region 构造函数
        public ChipTBS5367ScannerCapability()
        {
            // This 0.1 is subtracted from each frame period in milliseconds before the light time
            // is computed.
            _fieldWaitTime = 0.1f;
        }
        #endregion
        #region 属性
                public Int32 TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public Int32 MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public Boolean IsHasMinimumOE
        {
            get { return false; }
        }

        public Int32 MinimumOE
        {
            get { return 0; }
        }

        public Int32 GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public float GclkNumPerScan
        {
            get { return _gclkNumPerScan; }
        }

        public float GclkFreq
        {
            get { return _gclkFreq; }
        }

        public Int32 RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public Int32 TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public Int32 LightTimePerSubField //回消重影时间
        {
            get { return 0; }
        }

        public Int32 TotalLightCdfResault //回消重影时间
        {
            get { return 0; }
        }

        public Int32 LightTimeNum2  //回消盲区时间
        {
            get { return 0; }
        }
        #endregion
        #region method
        public Boolean UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty stdLedModProp = scanBdProp.StandardLedModuleProp;

            if (!scanBdProp.IsIrRegular)
            {
                // Regular boards chain table points across the modules spanned in the data
                // direction, multiplied by the serial color count for static serial and halved in
                // symmetrical output mode. Irregular boards take ShiftUnitNum as already set.
                _shiftNumPerSubField = CaculateShiftUnitNum(stdLedModProp.ModulePixelCols,
                    stdLedModProp.ModulePixelRows, stdLedModProp.TotalPointInTable, stdLedModProp.DataDirectType,
                    scanBdProp.Width, scanBdProp.Height);

                if (stdLedModProp.ScreenDriveType == ScreenDriveType.StaticSerial)
                {
                    Int32 serialNum = stdLedModProp.SerialColorNum;
                    _shiftNumPerSubField = serialNum * _shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)  //2013-12-2添加
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }
            // The count the timing model uses comes from TotalPointInTable per 16-channel driver:
            // 24 units each when Driver24BitEn is 5, otherwise 16. So 128 points give 192 or 128,
            // and integer division means 130 points also give 128 in 16-bit mode.
            if (scanBdProp.Driver24BitEn == 5)
            {
                _shiftNumPerSubField = stdLedModProp.TotalPointInTable / 16 * 24;
            }
            else
            {
                _shiftNumPerSubField = stdLedModProp.TotalPointInTable / 16 * 16;
            }
            // Feeds the board's GrayDepth to the calculator before either calculator method runs.
            _chipCaculator.UpdateCalParameters(scanBdProp);
            ChipTBS5367RGBVExtendProperty extendProp = new ChipTBS5367RGBVExtendProperty();
            ChipTBS5367RGBVExtendProperty temp = scanBdProp.ChipPropey as ChipTBS5367RGBVExtendProperty;
            if (temp != null)
            {
                extendProp = temp;
            }
            // Must be stored before the private overload runs, because that overload reads the
            // extension and TempOEValue through this field.
            _scanBdProperty = scanBdProp;
            _gclkNumPerScan = _chipCaculator.GetGclkNumPerScan(extendProp);
            // Passes the board's RefNumPerVs and GrayDepth fields by reference; only the static
            // (scan 1) path writes RefNumPerVs through that reference.
            UpdateParameters(scanBdProp.DclkUnitCycle, (Int32)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);
            // Maximum loaded pixels count the whole drivers that fit in a sub-field, at 16 pixels
            // each. For example, 804 units give 50 × 16 = 800, or 33 × 16 = 528 in 24-bit mode.
            if (scanBdProp.Driver24BitEn == 5)
            {
                double diver24DriverNumber = _totalUnitNumPerSubField / 24.0;
                _maxLoadedPixels = (int)(Math.Floor(diver24DriverNumber) * 16);
            }
            else
            {
                double diver16DriverNumber = _totalUnitNumPerSubField / 16.0;
                _maxLoadedPixels = (int)(Math.Floor(diver16DriverNumber) * 16);
            }

            scanBdProp.TotalGclkUnitNumPerScan = (UInt16)TotalGclkUnitNumPerScan;

            //计算消隐
            if (scanBdProp.IsOpenClearBlankLine)
            {
                // With blank clearing on, the board takes the transfer counts just computed (M1 =
                // 2 × DclkUnitCycle, M2 = 3). Otherwise it gets 3 and 3, with the counts disabled.
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = _m1TranCntNum;
                scanBdProp.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;
            }

            // Writes the timing model's RefNumPerVs into the board before the calculator's value
            // is cached for the RefNumPerVs property.
            UpdateScanBdProperty(scanBdProp);
            _refNumPerVs = _chipCaculator.GetRefNumPerVs(extendProp);
            return true;
        }
        #endregion

        #region private函数
        private void UpdateParameters(Byte dclkUnitCycle, Int32 scanCnt, float vsFreq, Int32 blackTime, ref Int32 refNumPerVs, ref byte grayScale)
        {
            ChipTBS5367RGBVExtendProperty extendProp = new ChipTBS5367RGBVExtendProperty();
            ChipTBS5367RGBVExtendProperty temp = _scanBdProperty.ChipPropey as ChipTBS5367RGBVExtendProperty;

            if (temp != null)
            {
                extendProp = temp;
            }
            Byte dclkCycle = dclkUnitCycle;
            Int32 scan = scanCnt;
            // Frame period in milliseconds, e.g. 60 Hz gives about 16.667.
            float clockCycle = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _m2TranCntNum = 3;
            Int32 grayScale1 = grayScale;
            float tempOeValue = _scanBdProperty.TempOEValue;
            //静态模式下行扫放大
            if (scan == 1) //静态模式
            {
                // Static scan ignores the caller's blank time, uses the fixed value 5, and writes
                // 1 into the caller's RefNumPerVs.
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            // The M1 transfer count is twice the DCLK unit cycle, and it feeds the shift-load,
            // GCLK-high and per-unit terms below.
            _m1TranCntNum = 2*dclkCycle;
            Single lightTime = Convert.ToSingle(125 * (clockCycle - _fieldWaitTime) * 1000);
            Single shiftLoadTime = ((23 + (_shiftNumPerSubField / 2f + 8) * 4)) * 2 * dclkCycle + 7 * (_m1TranCntNum + 1);
            Single fourGclkHighTime = ((2 * dclkCycle) + (_m1TranCntNum + 1));
            // Take 60 Hz, DCLK cycle 10, 128 shift units and scan 16: light is about 2,070,833,
            // shift load 6,367 and GCLK high 41. That gives ((2,064,466 / 16 − 41) / 16 − 21) / 10
            // ≈ 804.08, which Convert.ToInt32 rounds to 804.
            _totalUnitNumPerSubField = Convert.ToInt32((((lightTime - shiftLoadTime) / scan - (fourGclkHighTime)) / 16 - (_m1TranCntNum + 1)) / dclkCycle);  //2013-12-22修改
            //增加refNumPerVs的计算
            _refNumPerVs = (int)(Math.Pow(2, grayScale1) / (1024 / Math.Pow(2, extendProp.PartNumPerRef)) * (extendProp.RefNumPerVs + 1));
            // Bright efficiency is register value × scan × refreshes × frame rate, divided by
            // TempOEValue × 1,000,000. TempOEValue is then cleared, so each stored value feeds one
            // update only.
            _brightEfficiency = (extendProp.RegTwoTwentySixToSixteen * scan * _refNumPerVs * vsFreq) / (tempOeValue * 1000000);
            _scanBdProperty.TempOEValue = 0;
        }

        /// <summary>
        /// 计算大像素格点
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int rat_module = 0;
            if (directionType == DataDirectionType.Horizontal)
            {
                // Integer division counts the whole modules across the cabinet in the data
                // direction, e.g. 256 / 64 = 4 modules × 128 points = 512. A zero module size
                // throws DivideByZeroException.
                rat_module = cabinetRealWidth / modWidth;
            }
            else
            {
                rat_module = cabinetRealHeight / modHeight;
            }
            return rat_module * modTotalPointInTable;
        }



        /// <summary>
        /// 更新扫描参数
        /// </summary>
        /// <param name="scanBdProperty">扫描参数</param>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            //与timing窗口points for every refresh相应
            scanBdProperty.RefNumPerVs = _refNumPerVs;
        }

        #endregion
    }
}
