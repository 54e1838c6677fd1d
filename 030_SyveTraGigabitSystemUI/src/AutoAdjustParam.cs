
/*
 * Carries two read-only settings for automatic brightness adjustment, a period and a lux read
 * count, fixed at construction.
 */
namespace SyveTra.GigabitSystem.UI
{
    //自动亮度调节参数
    public class AutoAdjustParam
    {
        /// <summary>
        /// The only constructor overwrites these initial values, so callers never see them.
        /// </summary>
        private int _autoAdjustPeriod = 60000;
        private byte _autoBrightReadLuxCnt = 5;
        
        public int AutoAdjustPeriod
        {
            get { return _autoAdjustPeriod; }
        }

        public byte AutoBrightReadLuxCnt
        {
            get { return _autoBrightReadLuxCnt; }
        }

        public AutoAdjustParam(int autoAdjustPeriod, byte autoBrightReadLuxCnt)
        {            
            _autoAdjustPeriod = autoAdjustPeriod;
            _autoBrightReadLuxCnt = autoBrightReadLuxCnt;
        }
    }
}
