/*
 * Computes display timing values for one scan board type from a ScanBoardProperty and a field
 * frequency, and stores them in inherited fields of ScanBoard5036Capability. The public override
 * unpacks the property into the long UpdateParameters overload. That overload derives the usable
 * gray bits, the field period, a minimum OE value, the units per subfield and a brightness
 * efficiency. The override then sets fixed transfer-count values on the property and calls CopyTo
 * with the private snapshot as the target. GetLightTimePerSubField reads LightTime from that
 * snapshot, so it reflects the last successful update.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9929扫描板能力集
    /// </summary>
    public class ScannerCapability9929 : ScanBoard5036Capability
    {
        /// <summary>
        /// Snapshot that receives CopyTo at the end of a successful override call; before that it
        /// is a default ScanBoardProperty, and GetLightTimePerSubField returns its default
        /// LightTime.
        /// </summary>
        private ScanBoardProperty _scanBdPy = new ScanBoardProperty();

        public ScannerCapability9929()
            : base()
        {
        }

        public void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, GrayModeType grayMode, float vsFreq,
                                                                     GrayRealizeType grayRealize, LowGrayQueryMode queryMode, int blankUnitNumPerScan, int partNumPerRef, byte subfieldNumPerPart, int shiftLength,
                                                            ref ScanBoardProperty scanBdPy)
        {
            _queryMode = queryMode;

            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;

            // Unless gray is realized by the signal source, the low-gray query mode removes bits
            // from the gray depth: with 16 bits, TowBits leaves 14 and ThreeBits leaves 13.
            if (grayRealize != GrayRealizeType.SignalSource)
            {
                if (queryMode == LowGrayQueryMode.TowBits)
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.ThreeBits)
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
            // Field period in milliseconds: 60 Hz gives about 16.667.
            _fieldPeriod = 1000.0f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = 5;

            _partNumPerRef = partNumPerRef;

            // Efficiency and minimum OE are zeroed first so they keep zero if the calculation
            // below throws.
            _brightEfficiency = 0.0f;

            _minOE = 0;
            try
            {
                // Both the numerator and the denominator are int, so the quotient is truncated
                // before it becomes float: 10000 / 65 gives 153, not 153.85. A zero refreshNum
                // makes the denominator zero and throws, and the empty catch leaves the zero
                // defaults.
                float partialWaitTime = ((int)((_fieldPeriod - 0.3f) * 125 * 1000 / dclkUnitCycle) - _refreshNum * _partNumPerRef * _blankUnitNumPerScan * _scanCount)
                                 / ((_partNumPerRef * subfieldNumPerPart * _scanCount + 1) * _refreshNum);

                // Units left after 13 are scaled by dclkUnitCycle / 32 and truncated: 153 units at
                // cycle 4 give 140 * 4 / 32 = 17.
                _minOE = (int)((partialWaitTime - 13) * dclkUnitCycle / 32.0f);

                _totalUnitNumOfPerSubField = (int)(partialWaitTime);


                // The float factor in the middle makes the whole expression float, so a zero
                // partNumPerRef gives infinity or NaN here rather than an exception.
                _brightEfficiency = _scanCount * (_totalUnitNumOfPerSubField - 13)
                    * (3.0f * 2.390625f + 2 * _partNumPerRef + 0.65625f * _partNumPerRef)
                    / (_scanCount * _partNumPerRef * _totalUnitNumOfPerSubField * 3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false if any step throws, for example on a null StandardLedModuleProp or an
        /// empty SubFieldPart array; the snapshot is updated only on success.
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            try
            {
                // ScanType cast to int serves as the scan count, SubFields as partNumPerRef, and
                // the first SubFieldPart entry as the subfield count per part.
                UpdateParameters(scanBdProp.DclkUnitCycle, scanBdProp.RefNumPerVs,
                                 (int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth,
                                                                      scanBdProp.GrayMode, vsFreq, scanBdProp.GrayRealize,
                                                                      scanBdProp.LowGrayQuery, scanBdProp.BlankUnitNumPerScan,
                                                                      scanBdProp.SubFields, scanBdProp.SubFieldPart[0], scanBdProp.ShiftUnitNum,
                                                                                           ref scanBdProp);
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;

                // Kept as the last step, so the snapshot changes only when every earlier step
                // succeeded.
                scanBdProp.CopyTo(_scanBdPy);

                return true;
            }
            catch
            {
                return false;
            }
        }


        protected override int GetLightTimePerSubField()
        {
            return _scanBdPy.LightTime;
        }
    }
}
