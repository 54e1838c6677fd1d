
/*
 * Computes the maximum loaded pixels per field for UCS1912 boards from the field period. The
 * figure is roughly halved when bit 0x80 of the dclk cycle byte is clear, and it is stored less 3
 * as gclk units per scan.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// UCS1912能力集
    /// </summary>
    public class ScannerCapabilityUCS1912 : ScannerCapabilityTLS3001
    {

        private void UpdateParameters(byte dclkUnitCycle, float vsFreq)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _fieldPeriod = 1000.0f / vsFreq;
            _maxLoadedPixels = (int)(_fieldPeriod * 1000 * 1000 / (1200 * 36));

            // At 60 Hz, 16666666 / 43200 gives 385, or 192 with the bit clear; either is then
            // tripled.
            if ((dclkUnitCycle & 0x80) != 0x80)
            {
                _maxLoadedPixels = (int)(_fieldPeriod * 1000 * 1000 / (1200 * 72));
            }

            _maxLoadedPixels *= 3;
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters(scanBdProperty.DclkUnitCycle, vsFreq);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

    }
}
