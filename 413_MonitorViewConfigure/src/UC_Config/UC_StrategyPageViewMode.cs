/*
 * Edits the screen refresh strategy. UpdateUI loads a RefreshConfig through ConfigDataCovert and
 * then sets CurRefreshType. That setter builds the control for the chosen mode and fills its view
 * model from the config. SaveCommand calls GetDataByUI to validate the control's values and copy
 * them back into the same config object, then persists it with SetScreenConfig. refreshConfig is
 * the state both paths share. Until UpdateUI has run, changing the mode builds no control.
 */
using Monitor.BLL.Common;
using Monitor.BLL.SpotCheckConfigFileService;
using Monitor.View.Configure.UC_Config.Strategy;
using Monitor.View.DataConvert.Config;
using Monitor.View.Dialog;
using Monitor.View.Mode;
using Monitor.View.Mode.Configure;
using Monitor.View.TimeControl;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.View.Configure.UC_Config
{
    public class UC_StrategyPageViewMode : ViewModelBase
    {
        /// <summary>
        /// Shortest allowed cycle period in seconds when hours and minutes are both zero; it also
        /// fills the placeholder in the error message.
        /// </summary>
        private readonly int MinSecondOfRefresh = 30;
        private RefreshConfig refreshConfig;
        private UserControl _refreshControl;
        private RefreshType _curRefreshType;
        private ICommand _saveCommand;
        public List<ScreenInfo> ScreenAddrList { get; set; }

        public UserControl RefreshControl
        {
            get
            {
                return _refreshControl;
            }

            set
            {
                SetProperty(ref _refreshControl, value);
            }
        }
        public RefreshType CurRefreshType
        {
            get
            {
                return _curRefreshType;
            }

            set
            {
                SetProperty(ref _curRefreshType, value);
                // InitRefreshInfo runs on every assignment, even for the same type. It rebuilds
                // the control from the stored config, so unsaved edits in the previous control are
                // dropped.
                if (refreshConfig != null)
                {
                    InitRefreshInfo(value);
                }
            }
        }

        public UC_StrategyPageViewMode()
        {
        }

        /// <summary>
        /// Each branch creates a new control and casts its DataContext to the matching view model.
        /// A RefreshType outside these three leaves the previous control in place.
        /// </summary>
        private void InitRefreshInfo(RefreshType refreshType)
        {
            if (refreshType == RefreshType.ManualRefresh)
            {
                RefreshControl = new UC_ManualRefresh();
                ((UC_ManualRefreshViewMode)RefreshControl.DataContext).RetryTimes = refreshConfig.ErrorReadCount;
            }
            else if (refreshType == RefreshType.CycleRefresh)
            {
                RefreshControl = new UC_CycleRefresh();
                ((UC_CycleRefreshViewMode)RefreshControl.DataContext).HourTime = refreshConfig.RefreshPeriodHour;
                ((UC_CycleRefreshViewMode)RefreshControl.DataContext).MinTime = refreshConfig.RefreshPeriodMin;
                ((UC_CycleRefreshViewMode)RefreshControl.DataContext).SecondTime = refreshConfig.RefreshPeriodSecond;
                ((UC_CycleRefreshViewMode)RefreshControl.DataContext).RetryTimes = refreshConfig.ErrorReadCount;
            }
            else if (refreshType == RefreshType.TimingRefresh)
            {
                RefreshControl = new UC_TimingRefresh();
                ((UC_TimingRefreshViewMode)RefreshControl.DataContext).RetryTimes = refreshConfig.ErrorReadCount;
                ((UC_TimingRefreshViewMode)RefreshControl.DataContext).TimeSetViewMode.RefreshOnDemandItems =
                    ConvertUI(refreshConfig.CycleConfigs);
            }
        }

        /// <summary>
        /// Returns false when validation fails, and SaveSetting then skips persisting. With no
        /// config loaded, it returns true without copying anything.
        /// </summary>
        private bool GetDataByUI()
        {
            if (refreshConfig == null)
                return true;
            if (CurRefreshType == RefreshType.ManualRefresh)
            {
                refreshConfig.ErrorReadCount = ((UC_ManualRefreshViewMode)RefreshControl.DataContext).RetryTimes;
            }
            else if (CurRefreshType == RefreshType.CycleRefresh)
            {
                var cycleControl = (UC_CycleRefreshViewMode)RefreshControl.DataContext;
                // Only a zero-hour, zero-minute period is checked. For example, 0h 0m 20s is
                // rejected because 20 < 30, while 0h 0m 30s and 0h 1m 0s pass. On rejection the
                // config's period is left unchanged.
                if (cycleControl.HourTime==0&& cycleControl.MinTime==0 
                    && cycleControl.SecondTime< MinSecondOfRefresh)
                {
                    NovaMessageBox.Show(string.Format(Application.Current.Resources["RefreshPeroidShouldOvertop"].ToString(), MinSecondOfRefresh));
                    return false;
                }
                refreshConfig.RefreshPeriodHour = ((UC_CycleRefreshViewMode)RefreshControl.DataContext).HourTime;
                refreshConfig.RefreshPeriodMin = ((UC_CycleRefreshViewMode)RefreshControl.DataContext).MinTime;
                refreshConfig.RefreshPeriodSecond = ((UC_CycleRefreshViewMode)RefreshControl.DataContext).SecondTime;
                refreshConfig.ErrorReadCount = ((UC_CycleRefreshViewMode)RefreshControl.DataContext).RetryTimes;
            }
            else if (CurRefreshType == RefreshType.TimingRefresh)
            {
                // The retry count is copied before the edit check below, so it is already in
                // refreshConfig even when that check blocks the save.
                refreshConfig.ErrorReadCount = ((UC_TimingRefreshViewMode)RefreshControl.DataContext).RetryTimes;
                // A false result means an item is still being edited; the save is refused and the
                // "ItemIsEdit" message is shown.
                bool isEdit =  ((UC_TimingRefreshViewMode)RefreshControl.DataContext).TimeSetViewMode.IsEdit();
                if (isEdit==false)
                {
                    NovaMessageBox.Show(Application.Current.Resources["ItemIsEdit"].ToString());
                    return false;
                }
                ObservableCollection<RefreshOnDemandItem> refreshOnList = ((UC_TimingRefreshViewMode)RefreshControl.DataContext).TimeSetViewMode.RefreshOnDemandItems;
                refreshConfig.CycleConfigs = ConvertData(refreshOnList);

            }
                // The category is written for every mode once its values have been copied.
                refreshConfig.RefreshCategory = CurRefreshType;
            return true;
        }

        /// <summary>
        /// Converts each stored CycleConfig to a view item with ToView, keeping the list order;
        /// null input gives null.
        /// </summary>
        private ObservableCollection<RefreshOnDemandItem> ConvertUI(List<CycleConfig> cycleConfigs)
        {
            if (cycleConfigs == null)
                return null;
            ObservableCollection<RefreshOnDemandItem> refreshOnList = new ObservableCollection<RefreshOnDemandItem>(); ;
            foreach (var cycleConfig in cycleConfigs)
            {
                RefreshOnDemandItem item = cycleConfig.ToView();
                refreshOnList.Add(item);
            }
            return refreshOnList;
        }

        /// <summary>
        /// Converts each view item back with ToBll in collection order; null input gives null.
        /// </summary>
        private List<CycleConfig> ConvertData(ObservableCollection<RefreshOnDemandItem> refreshOnList)
        {
            if (refreshOnList == null)
                return null;
            List<CycleConfig> cycleConfigs = new List<CycleConfig>();
            for (int i=0; i < refreshOnList.Count; i++)
            {
                CycleConfig config = refreshOnList[i].ToBll();
                cycleConfigs.Add(config);
            }
            return cycleConfigs;
        }

        public void UpdateUI()
        {
            ConfigDataCovert tmp = new ConfigDataCovert();
            refreshConfig = tmp.GetScreenConfig();
            // refreshConfig is assigned first, so the CurRefreshType setter passes its null check
            // and builds the control.
            CurRefreshType = refreshConfig.RefreshCategory;
        }

        public ICommand SaveCommand
        {
            get
            {
                // Created once and cached, so bindings get the same command.
                if (_saveCommand == null)
                    _saveCommand = new RelayCommand<object>(SaveSetting, arg => true);
                return _saveCommand;
            }
        }

        public void SaveSetting(object obj)
        {
            if (GetDataByUI())
            {
                ConfigDataCovert configDataCovert = new ConfigDataCovert();
                var ret = configDataCovert.SetScreenConfig(refreshConfig);
                // The success message is shown only when SetScreenConfig returns true. A failed
                // validation shows only its own message.
                if (ret == true)
                {
                    NovaMessageBox.Show(GetResource("SaveSuccess",""));
                }
            }
        }
    }
}
