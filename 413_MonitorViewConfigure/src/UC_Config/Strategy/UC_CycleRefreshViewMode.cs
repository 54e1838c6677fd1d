/*
 * Holds the hour, minute and second parts of a cycle refresh period and a retry count, with change
 * notification. UC_StrategyPageViewMode fills these from the refresh config and reads them back on
 * save. It rejects a period of zero hours, zero minutes and fewer than 30 seconds.
 */
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.Configure.UC_Config.Strategy
{
    public class UC_CycleRefreshViewMode : ViewModelBase
    {
        private int _hourTime;
        private int _minTime;
        private int _secondTime;
        private int _retryTimes;
        /// <summary>
        /// No range check happens here; values are stored as entered.
        /// </summary>
        public int HourTime
        {
            get
            {
                return _hourTime;
            }

            set
            {
                SetProperty(ref _hourTime, value);
            }
        }
        public int MinTime
        {
            get
            {
                return _minTime;
            }

            set
            {
                SetProperty(ref _minTime, value);
            }
        }
        public int SecondTime
        {
            get
            {
                return _secondTime;
            }

            set
            {
                SetProperty(ref _secondTime, value);
            }
        }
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
