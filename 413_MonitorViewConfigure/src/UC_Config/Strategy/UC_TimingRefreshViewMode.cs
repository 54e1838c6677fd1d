/*
 * Hosts a UC_TimeSet control for timing refresh and exposes that control's view model together
 * with a retry count. The strategy page fills the time set's RefreshOnDemandItems from the config
 * and reads them back on save.
 */
using Monitor.View.TimeControl;
using Monitor.View.Utilities.ViewMode;
using System.Windows.Controls;

namespace Monitor.View.Configure.UC_Config.Strategy
{
    public class UC_TimingRefreshViewMode : ViewModelBase
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so TimeControl is already set
        /// when its DataContext is read below.
        /// </summary>
        private UserControl _timeControl = new UC_TimeSet();
        public UC_TimingRefreshViewMode()
        {
            // The cast throws if the control's DataContext is not a UC_TimeSetViewMode.
            TimeSetViewMode = (UC_TimeSetViewMode)this.TimeControl.DataContext;
        }
        public UserControl TimeControl
        {
            get
            {
                return _timeControl;
            }

            set
            {
                SetProperty(ref _timeControl, value);
            }
        }

        private UC_TimeSetViewMode _timeSetViewMode;
        public UC_TimeSetViewMode TimeSetViewMode
        {
            get
            {
                return _timeSetViewMode;
            }

            set
            {
                SetProperty(ref _timeSetViewMode, value);
            }
        }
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
