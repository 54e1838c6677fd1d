/*
 * Works out the maximum loaded pixels for the UCS9812 chip from the field period alone, and passes
 * on the inherited per-scan GCLK count.
 */
using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilityUCS9812: ScannerCapabilityTLS3001
    {
        private void UpdateParameters(byte dclkUnitCycle,float vsFreq)
        {
            _dclkUnitCycle = dclkUnitCycle; 
            _fieldPeriod = 1000 / vsFreq;
            // At 60, the 16.667 period divided by 0.0576 truncates to 289, times 3 is 867.
            _maxLoadedPixels = (int)(_fieldPeriod / (960 * System.Math.Pow(10, -6) * 60)) * 3;

        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters(scanBdProperty.DclkUnitCycle, vsFreq);

            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            return true;
        }

    }
}
