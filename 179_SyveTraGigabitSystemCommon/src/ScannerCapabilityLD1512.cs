
/*
 * Computes loading limits for LD1512 boards on the TLS3001 capability path. From the field period,
 * dclk cycle and gray depth it derives the maximum pixels per field, a total unit count capped at
 * a fixed threshold, gclk units per scan, shift units and blanking units, and writes them into the
 * property.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LD1512能力集
    /// </summary>
    public class ScannerCapabilityLD1512 : ScannerCapabilityTLS3001
    {

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {

            float fieldPeriod = 1000.0f / vsFreq;

            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _fieldPeriod = 1000.0f / vsFreq;

            // Usable time after a 0.1 wait, minus 50 dclk cycles and 1250, divided by three colors
            // times the gray depth in dclk cycles, less 3.
            _maxLoadedPixels = (int)(( 125.0 * (fieldPeriod - 0.1) * 1000.0 
                - 50 * scanBdProperty.DclkUnitCycle - 1250) 
                / (scanBdProperty.DclkUnitCycle * 3 * scanBdProperty.GrayDepth) - 3.0);

            int unitNumber = (int)((125 * (fieldPeriod -0.1) * 1000 - 1250 - 50 *scanBdProperty.DclkUnitCycle)/(scanBdProperty.DclkUnitCycle * 3* scanBdProperty.GrayDepth ));

            int maxUnitNumber = unitNumber *scanBdProperty.GrayDepth * 3;

            int overflowThrehold = 196992;

            // Unit totals are capped at 196992 and then divided by 4, so at or above the cap both
            // get 49248.
            if (maxUnitNumber > overflowThrehold || maxUnitNumber == overflowThrehold)
            {
                scanBdProperty.TotalUnitNum = overflowThrehold / 4;
                _totalUnitNumPerSubField = overflowThrehold / 4;
            }
            else
            {
                scanBdProperty.TotalUnitNum =  maxUnitNumber / 4;
                _totalUnitNumPerSubField = maxUnitNumber / 4;
            }




            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
            _totalGclkUnitNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan;
            

            scanBdProperty.IsOpenClearBlankLine = false;
                
            scanBdProperty.ShiftUnitNum = ( scanBdProperty.PointNumberPerDriver *3*scanBdProperty.GrayDepth ) /4;

            // Integer divisions: dclk cycle 5 gives 11000 / 5 = 2200, then 275.
            scanBdProperty.BlankUnitNumPerScan = 11000 / scanBdProperty.DclkUnitCycle /8 ;
            
            return true;
        }


    }
}
