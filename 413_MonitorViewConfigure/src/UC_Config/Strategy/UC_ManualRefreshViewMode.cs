/*
 * Holds the manual refresh retry count, which the strategy page copies to and from the config's
 * ErrorReadCount.
 */
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.Configure.UC_Config.Strategy
{
    public class UC_ManualRefreshViewMode :ViewModelBase
    {
        private int _retryTimes;
        public int RetryTimes
        {
            get
            {
                return _retryTimes;
            }

            set
            {
                SetProperty(ref _retryTimes, value);
            }
        }
    }
}
