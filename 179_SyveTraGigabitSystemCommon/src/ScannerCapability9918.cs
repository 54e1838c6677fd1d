/*
 * Computes the minimum OE width, units per sub-field and a brightness efficiency for 9918 boards
 * from frame, scan and refresh settings. The public override passes board fields to the numeric
 * overload, sets both transfer counts to 3 with IsEnableTranCntNum off, and calls the board's
 * CopyTo with _scanBdPy. GetLightTimePerSubField later returns the LightTime held by _scanBdPy.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability9918 : ScanBoard5036Capability
    {
        private ScanBoardProperty _scanBdPy = new ScanBoardProperty();

        public void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount,int grayBits,GrayModeType grayMode, float vsFreq, GrayRealizeType grayRealize, LowGrayQueryMode queryMode,
                                                    int blankUnitNumPerScan, int partNumPerRef,byte subfieldNumPerPart, int shiftLength,ref ScanBoardProperty scanBdPy)
        {
            _queryMode = queryMode;
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            // Example: grayBits 14 gives 12 with ByScan and 11 with SubField; other query modes,
            // and DoublePWM, keep 14.
            if (grayRealize != GrayRealizeType.DoublePWM)// 软件实现伽马后，不需要减少灰度位数
            {//记录真实灰度任务，不影响计算。如没设置，默认为真实灰度8
                if (queryMode == LowGrayQueryMode.ByScan)
                {
                    _grayBits =grayBits- 2;
                }
                else if (queryMode == LowGrayQueryMode.SubField)
                {
                    _grayBits = grayBits - 3;
                }
                else
                {
                    _grayBits = grayBits;

                }
            }
            else
            {
                _grayBits = grayBits;
            }
            _grayMode = grayMode;
            _grayRealize = grayRealize;
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCount;
            // t1 subtracts blanking with this fixed 5 per part, scan and refresh.
            _blankUnitNumPerScan = 5;
            _partNumPerRef = partNumPerRef;
            _brightEfficiency = 0;
            _minOE = 0;


            //fPeriod－310us／（分时数*行数*扫描数*消影位）／（分时数*分段数*扫描数+1）／行数－13
            int t1 = (int)((_fieldPeriod - 0.3f) * 125 * 1000 / dclkUnitCycle) -
                        _refreshNum * _partNumPerRef * _blankUnitNumPerScan* _scanCount;
            int t2 = ((_partNumPerRef * subfieldNumPerPart * _scanCount + 1) * _refreshNum);
            // t1 / t2 is integer division. For example, 60 Hz, DCLK 4, 2 refreshes, 2 parts, 16
            // scans and 4 sub-fields give t1 = 511138 and t2 = 258, so t = 1981.
            float t = t1 / t2;
            // Continuing the example, (1981 − 13) × 4 / 32 gives 246.
            _minOE = (int)((t - 13) * dclkUnitCycle / 32);

            // The efficiency then reduces to (T − 13) × (7.171875 + 2.65625 × parts) / (parts × T
            // × 3); with T 1981 and 2 parts, it is about 2.067.
            _totalUnitNumOfPerSubField = (int)t;

            //为了DAS、DAS2的亮度计算不相等，直接写死

            _brightEfficiency =_scanCount*(_totalUnitNumOfPerSubField-13)*(7.171875f+2* _partNumPerRef+0.65625f* _partNumPerRef)/(_scanCount*_partNumPerRef*_totalUnitNumOfPerSubField*3);
        }

        public ScannerCapability9918() : base()
        { }

        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Only the first SubFieldPart entry is used, so the array must hold at least one
            // element.
            UpdateParameters(scanBdProp.DclkUnitCycle, scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                                            vsFreq, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery,
                                            scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields,scanBdProp.SubFieldPart[0], scanBdProp.ShiftUnitNum, ref scanBdProp);
            scanBdProp.IsEnableTranCntNum = false;
            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = 3;

            // _scanBdPy is what GetLightTimePerSubField reads, so its LightTime reflects this
            // call.
            scanBdProp.CopyTo(_scanBdPy);
            return true;
        }

        protected override int GetLightTimePerSubField()
        {
            // Before any UpdateParameters call, this reads LightTime from the freshly constructed
            // ScanBoardProperty.
            return _scanBdPy.LightTime;
        }
    }
}
