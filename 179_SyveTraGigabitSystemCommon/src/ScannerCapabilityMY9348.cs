/*
 * Sizes scan-card timing for the MY9348 chip. The public UpdateParameters saves the board property
 * and shift count into fields before the private overload runs, because the calculation reads
 * both. The private overload chooses the inherited CaculateAllParametersNew or this class's
 * CaculateAllParameters by blank-line clearing. The calculation asks CommonCaculator for the GCLK
 * counts of the given sub-field count, fits as many refreshes per frame as the time allows, and
 * then spreads the leftover time into GCLK units per scan and a second transfer count. Gray depth
 * is looked up last, from the resulting GCLK count.
 */
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilityMY9348 : ScannerCapability5153
    {
        /// <summary>
        /// gclkUnitCycle is passed by value, so the property's GCLKRate is never changed here; only
        /// RefNumPerVs and GrayDepth are written back.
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
            
            // Either calculation may set the refresh count through ref before the gray depth
            // lookup reads _gclkNumPerRef.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType,ref refNumPerVs, partNumPerRef);
            }
            else
            {
                CaculateAllParameters(chipType,ref refNumPerVs, partNumPerRef, _scanBdProperty);
            }

            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);      //由物理参数TotalGclkNumPerRef得到Grayscale
            
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Set before the private overload runs, since it reads IsOpenClearBlankLine and the
            // chip property from this field.
            _scanBdProperty = scanBdProperty;
            _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;

            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, 
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // Read after the calculation, so it carries the per-scan GCLK count just computed; the
            // ushort cast narrows it to 16 bits.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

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
            // The usable time is the scaled period over the DCLK cycle, less blanking for each
            // scan, three shift periods of 8 extra units, and 30.
            float fTotalTimePerSubField = tmpCalculate / _dclkUnitCycle - _blackingTime * _scanCount - 3 * (_shiftNumPerSubField + 8) - 30; //剩余的可用时间     
            int totalGclkNumPerRef;
            int totalGclkNumPerRefWithDummyData;
            int brightEfficiency;
            bool isGetExtFixedlChip =false;

            // Dummy GCLKs are requested only when the chip property is the 9348 extended type with
            // DummyGclkEn set.
            if (scanBdProperty.ChipPropey is Chip9348RGBVExtendPropey)
            {
                if ((scanBdProperty.ChipPropey as Chip9348RGBVExtendPropey).DummyGclkEn)
                {
                    isGetExtFixedlChip = true;
                }
            }

            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef,0, isGetExtFixedlChip,true, out totalGclkNumPerRef, out totalGclkNumPerRefWithDummyData, out brightEfficiency);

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
                // Example with 60, 16 scans, GCLK cycle 3, 1024 GCLKs per refresh, blanking 10,
                // DCLK 4: TDataClk is about 2080833, TOnePart is 3*1038*16 + 4*33 = 49956, and
                // (2080833 - 8 - 40)/49956 truncates to 41 refreshes.
                float TDataClk = 125*(_fieldPeriod-0.02f)*1000;
                float TAfterData = (_m1TranCntNum + 1) * 2;
                float TPre = _dclkUnitCycle * 10;
                float TOnePart = _gclkUnitCycle * (totalGclkNumPerRef + 4 + _blackingTime) * _scanCount + (_m1TranCntNum + 1) * (2*_scanCount+1); //扫显
                float tmpRefNumPerVsWithShareScanPort = (TDataClk - TAfterData - TPre) / TOnePart;

                _refNumPerVs = (int)tmpRefNumPerVsWithShareScanPort;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With no refresh fitting, the method stops, and the per-scan count, GCLK count and
            // efficiency keep their earlier values.
            if (_refNumPerVs == 0)
            {
                return;
            }
            if (_scanCount == 1)
            {
                // One scan uses the table's GCLK count per scan, and the GCLK count per refresh
                // follows from rate alone: cycle 3 at 60 gives about 694444.
                _totalGclkUintNumPerScan = totalGclkNumPerRef;
                // 125f / _gclkUnitCycle uses floating-point division. For example, a cycle of 3 gives
                // 41.67.
                _gclkNumPerRef = Convert.ToInt32((125f / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {
                // Continuing the example with 41 refreshes: TOnePart is 1355 and a refresh scan
                // costs 1968, so the per-scan count is (2080833 - 40 - 5420)/1968 - 10, which
                // truncates to 1044; the second transfer count becomes (2080793 - 1054*1968)/1355
                // - 1, which truncates to 3.
                float TDataClk = 125 * (_fieldPeriod - 0.02f) * 1000;
                float TPre = _dclkUnitCycle * 10;
                float TAfterData = _m1TranCntNum + 1;
                float TOnePart = 2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs;
                float tmpRefOneScan = _gclkUnitCycle * _scanCount * _refNumPerVs;
                _totalGclkUintNumPerScan = (int)((TDataClk - TPre - TAfterData * TOnePart) / tmpRefOneScan - _blackingTime);                
                _gclkNumPerRef = _refNumPerVs * totalGclkNumPerRefWithDummyData;
                _m2TranCntNum = (int)((TDataClk - TPre -  (_totalGclkUintNumPerScan + _blackingTime) * tmpRefOneScan)/ TOnePart-1);
            }
            // The efficiency from the table is scaled by the share of the period outside the 0.1
            // reserve and divided by the per-scan GCLK count plus blanking.
            _brightEfficiency = ((_fieldPeriod - 0.1f)/ _fieldPeriod) * brightEfficiency / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
