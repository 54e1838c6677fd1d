/*
 * Sizes scan-card timing for the MY9748 chip with the same structure and constants as the MY9348
 * card. The public UpdateParameters stores the board property and shift count in fields, runs the
 * private overload, and then writes the per-scan GCLK count and transfer counts back to the
 * property. The calculation gets GCLK counts from CommonCaculator for the sub-field count, fits
 * whole refreshes into the frame, and spends the leftover time on GCLK units per scan and the
 * second transfer count. Gray depth is looked up only after that, from _gclkNumPerRef.
 */
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilityMY9748 : ScannerCapability5153
    {
        /// <summary>
        /// GCLKRate comes in by value and is not written back; RefNumPerVs and GrayDepth are passed
        /// by ref and updated.
        /// </summary>
        private void UpdateParameters(ChipType chipType,byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // The branch reads _scanBdProperty, so the public UpdateParameters has to store it
            // before calling here.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType, ref refNumPerVs, partNumPerRef);
            }
            else
            {
                CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
            }

            // Must follow the calculation, because it reads the _gclkNumPerRef that the
            // calculation just set.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);      //由物理参数TotalGclkNumPerRef得到Grayscale

        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            _scanBdProperty = scanBdProperty;
            _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;

            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // The ushort cast keeps the per-scan GCLK count within 16 bits.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            // With blank-line clearing on, the counts from the calculation are enabled; otherwise
            // they are disabled and set to 3.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            scanBdProperty = _scanBdProperty;
            return true;
        }

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            float tmpCalculate = Convert.ToSingle(Convert.ToDouble(125 * (_fieldPeriod - 0.1)) * 1000);//125*(Tvs-100us)*1000);
            // Blanking per scan, three shift periods of 8 extra units, and 30 fixed units come off
            // the scaled period before it is split across scans.
            float fTotalTimePerSubField = tmpCalculate / _dclkUnitCycle - _blackingTime * _scanCount - 3 * (_shiftNumPerSubField + 8) - 30; //剩余的可用时间     
            int totalGclkNumPerRef;
            int totalGclkNumPerRefWithDummyData;
            int brightEfficiency;
            bool isGetExtFixedlChip = false;

            // Dummy GCLKs are requested only for the 9748 extended chip type with DummyGclkEn set.
            if (scanBdProperty.ChipPropey is Chip9748RGBVExtendPropey)
            {
                if ((scanBdProperty.ChipPropey as Chip9748RGBVExtendPropey).DummyGclkEn)
                {
                    isGetExtFixedlChip = true;
                }
            }

            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef,0, isGetExtFixedlChip, true, out totalGclkNumPerRef, out totalGclkNumPerRefWithDummyData, out brightEfficiency);

            // The remaining units are split evenly over the scans and rounded by Convert.ToInt32.
            _totalUnitNumPerSubField = Convert.ToInt32(fTotalTimePerSubField / _scanCount);

            //扣除7个PS数据
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            _maxUnitNumPerScan = _totalUnitNumPerSubField - 3;  //满屏数据传输时间由于存在滤波的原因，最大可用UnitTime为Scan-3

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            //计算映射的时间资源
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                float TDataClk = 125 * (_fieldPeriod - 0.02f) * 1000;
                float TAfterData = (_m1TranCntNum + 1) * 2;
                float TPre = _dclkUnitCycle * 10;
                float TOnePart = _gclkUnitCycle * (totalGclkNumPerRef + 4 + _blackingTime) * _scanCount + (_m1TranCntNum + 1) * (2 * _scanCount + 1); //扫显
                // With 60, 16 scans, cycle 3, 1024 GCLKs, blanking 10 and DCLK 4, this is about
                // (2080833 - 48)/49956, which truncates to 41.
                float tmpRefNumPerVsWithShareScanPort = (TDataClk - TAfterData - TPre) / TOnePart;

                _refNumPerVs = (int)tmpRefNumPerVsWithShareScanPort;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // When no refresh fits, the method returns early, so the per-scan count, GCLK count
            // and efficiency are left unchanged.
            if (_refNumPerVs == 0)
            {
                return;
            }
            if (_scanCount == 1)
            {
                // The computation runs in double here; cycle 3 at 60 gives about 694444 GCLKs per
                // refresh.
                _totalGclkUintNumPerScan = totalGclkNumPerRef;
                // Floating-point division of 125 by the cycle happens before the scaling.
                _gclkNumPerRef = Convert.ToInt32((125.0 / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {
                float TDataClk = 125 * (_fieldPeriod - 0.02f) * 1000;
                float TPre = _dclkUnitCycle * 10;
                float TAfterData = _m1TranCntNum + 1;
                float TOnePart = 2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs;
                float tmpRefOneScan = _gclkUnitCycle * _scanCount * _refNumPerVs;
                // In the 41-refresh example, one refresh scan costs 1968 and the per-scan count
                // truncates to 1044.
                _totalGclkUintNumPerScan = (int)((TDataClk - TPre - TAfterData * TOnePart) / tmpRefOneScan - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * totalGclkNumPerRefWithDummyData;
                // The second transfer count takes whatever time is left after the GCLK time,
                // divided by TOnePart, minus 1; the example gives 3.
                _m2TranCntNum = (int)((TDataClk - TPre - (_totalGclkUintNumPerScan + _blackingTime) * tmpRefOneScan) / TOnePart - 1);
            }
            // The table's efficiency is scaled by the share of the period outside the 0.1 reserve,
            // over the per-scan GCLK count plus blanking.
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * brightEfficiency / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
