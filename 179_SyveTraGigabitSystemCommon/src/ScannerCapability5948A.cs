/*
 * Sizes scan-card timing for the 5948A chip, where the driver's shift units eat into the available
 * time. The public UpdateParameters first computes the shift count from the module geometry and
 * board size, then runs the protected overload. That overload calls CaculateAllParameters and
 * takes the gray depth from the resulting GCLK count. MaxLoadedPixels recomputes from the unit
 * count on each read.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5948A : ScannerCapability5042
    {
        /// <summary>
        /// Each read recomputes from _totalUnitNumPerSubField, so the value reflects the last
        /// UpdateParameters call.
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                GetMaxLoadedPixels();
                return _maxLoadedPixels;
            }

        }

        protected override void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            _fieldPeriod = 1000 / vsFreq;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters();

            // gclkUnitCycle is only read here, so GCLKRate keeps the value it came in with.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);      //由物理参数TotalGclkNumPerRef得到Grayscale
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Must run before the calculation, because the blank time in CaculateAllParameters
            // includes _shiftNumPerSubField.
            _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(scanBdProp.StandardLedModuleProp.ModulePixelCols, scanBdProp.StandardLedModuleProp.ModulePixelRows, scanBdProp.StandardLedModuleProp.TotalPointInTable, scanBdProp.StandardLedModuleProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            scanBdProp.IsOpenClearBlankLine = false;
            return true;
        }

        protected override void CaculateAllParameters()
        {
            //专用算法
            float fTotalTime = Convert.ToSingle(Convert.ToDouble(125 * (_fieldPeriod - 0.1)) * 1000 / _dclkUnitCycle); //整屏数据时间
            // For a shift count of 32 the shift part adds 16*32 + 32/16 = 514 units.
            float fTotalBlackTime = _blackingTime * (_refreshNum * _scanCount) + 16 * _shiftNumPerSubField + _shiftNumPerSubField/16;   //考虑shiftnum
            // Unlike the other cards, no extra refresh is added to the divisor; 38 units are
            // removed before dividing.
            float fUnitRefreshNum = 16 * (_refreshNum * _scanCount);
            _totalUnitNumPerSubField = Convert.ToInt32((fTotalTime - fTotalBlackTime - 38) / fUnitRefreshNum);
            //扣除7个PS数据
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            _totalGclkUnitNumPerScan = _totalUnitNumPerSubField;
            _gclkNumPerRef = _totalUnitNumPerSubField * _dclkUnitCycle*16 / _gclkUnitCycle;
            _brightEfficiency = ((_fieldPeriod - 0.100F) * _totalUnitNumPerSubField * 16) / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
        }

        protected override void GetMaxLoadedPixels()
        {
            // Multiplying before dividing keeps integer precision: 1000 units give 256000/257 =
            // 996, and minus 3 is 993.
            _maxLoadedPixels = (_totalUnitNumPerSubField * 256 / 257)-3;              //由驱芯片移位影响
        }
    }
}
