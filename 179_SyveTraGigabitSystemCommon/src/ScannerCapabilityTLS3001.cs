
/*
 * Sizes TLS3001 boards from the data clock and frame rate alone. The board gets the loaded-pixel
 * limit minus 3 as its gray clocks per scan, with blank-line clearing turned off.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLS3001芯片扫描板计算参数类
    /// </summary>
    public class ScannerCapabilityTLS3001 : ScannerCapabilityMY9221
    {
        private void UpdateParameters(byte dclkUnitCycle, float vsFreq)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _fieldPeriod = 1000.0f / vsFreq;
            // Data cycle 4 at 60 Hz: 125/4 = 31.25, giving 520,833 clocks per field, minus 1000,
            // divided by 48, truncated to 10,829, then tripled to 32,487.
            _maxLoadedPixels = (int)( ( ( ( 125.0f / ( _dclkUnitCycle ) ) / vsFreq * 1000000.0f ) - 1000f ) / 48f );//对应Gigabit系统扫描板的GclkNumPerScanForClsc
            _maxLoadedPixels *= 3;//Gigabit系统中的GCLK对应TLS3001的数据点，这么算是为了减少误差
        }

        public override  bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters( scanBdProperty.DclkUnitCycle, vsFreq );
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)( _maxLoadedPixels - 3 );
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }
    }
}
