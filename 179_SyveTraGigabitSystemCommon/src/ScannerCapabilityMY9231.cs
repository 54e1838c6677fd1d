/*
 * Keeps the MY9221 sub-field calculation but bases the loaded-pixel limit on the DCLK cycle alone.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异步、复用、单双串口、静态
    /// </summary>
    public class ScannerCapabilityMY9231 : ScannerCapabilityMY9221
    {
        protected override void CaculateAllParameters()
        {
            _totalUnitNumPerSubField = (int)((_fieldPeriod * 1E6f - 226800.0f) / (416 / 2 * _dclkUnitCycle + 5));
            // Integer math: DCLK 2 gives 35933.
            _maxLoadedPixels = 32196000 / (8 * _dclkUnitCycle * 56);
        }
    }
}
