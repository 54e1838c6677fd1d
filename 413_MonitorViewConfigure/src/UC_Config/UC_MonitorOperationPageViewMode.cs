/*
 * Holds the list of operation strategies for the selected screen and writes it back. UpdateUI asks
 * StrategyConvert for the stored rules and rebuilds MonitorOperList as OperationMode rows. The
 * add, edit, delete, clear and power commands change those rows in memory only. A row has to pass
 * DataValidation before it can leave edit mode. SaveCommand and SaveAllScreenCommand pass the list
 * to SetUIData, which writes it for the current screen or for every screen in ScreenCombox. If the
 * list is empty, SetUIData deletes the stored strategies instead. The condition and action texts
 * are rebuilt from application resources whenever a row is loaded or saved.
 */
namespace Monitor.View.Configure.UC_Config {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Monitor.BLL.Service.MonitorDB;
    using Monitor.BLL.Common;
    using Monitor.View.Configure.UC_Config.Common;
    using Monitor.View.Configure.UC_Config.Power;
    using Monitor.View.DataConvert.Config;
    using Monitor.View.Dialog;
    using Monitor.View.Mode.Configure;
    using Monitor.View.Utilities.Command;

    /// <summary>
    /// 操作模式
    /// </summary>
    public class UC_MonitorOperationPageViewMode : UIScreenModel {
        #region property

        /// <summary>
        /// Backing list. UpdateUI sets it to null when the screen has no stored rules, and
        /// SetUIData treats null the same as empty, meaning the stored strategies are deleted.
        /// </summary>
        private ObservableCollection<OperationMode> _monitorOperList;


        public ObservableCollection<OperationMode> MonitorOperList {
            get => _monitorOperList;
            set => SetProperty(ref _monitorOperList, value);
        }

        #endregion

        #region Command

        private ICommand _addClick;

        private ICommand _delClick;

        private ICommand _editClick;

        private ICommand _saveClick;

        private ICommand _clearClick;

        private ICommand _powerClick;

        public ICommand AddClick {
            get {
                if (_addClick == null) {
                    // Each command is created on first access and is always executable. For Del,
                    // Edit, Save and Power, the command parameter is the OperationMode row the
                    // button belongs to.
                    _addClick = new RelayCommand<object>(OnAddClick, arg => true);
                }
                return _addClick;
            }
        }

        public ICommand DelClick {
            get {
                if (_delClick == null) {
                    _delClick = new RelayCommand<object>(OnDelClick, arg => true);
                }
                return _delClick;
            }
        }

        public ICommand EditClick {
            get {
                if (_editClick == null) {
                    _editClick = new RelayCommand<object>(OnEditClick, arg => true);
                }
                return _editClick;
            }
        }

        public ICommand SaveClick {
            get {
                if (_saveClick == null) {
                    _saveClick = new RelayCommand<object>(OnSaveClick, arg => true);
                }
                return _saveClick;
            }
        }

        public ICommand ClearClick {
            get {
                if (_clearClick == null) {
                    _clearClick = new RelayCommand<object>(OnClearClick, arg => true);
                }
                return _clearClick;
            }
        }

        public ICommand PowerClick {
            get {
                if (_powerClick == null) {
                    _powerClick = new RelayCommand<object>(OnPowerClick, arg => true);
                }
                return _powerClick;
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Smallest allowed width of a temperature rule, and the margin kept between temperature
        /// rules. For example, a rule starting at 20 needs a maximum of at least 25.
        /// </summary>
        private readonly int StepOfMinAndMaxTemprature = 5;

        #endregion

        #region public Method

        /// <summary>
        /// 刷新Ui
        /// </summary>
        public void UpdateUI() {
            // Serializes calls, because each call replaces MonitorOperList as a whole.
            lock (_uiLockObj) {
                // With no screen selected, the current list is left untouched.
                if(ScreenSummaryViewMode.Screen == null) return;
                var strategyConvert = new StrategyConvert();
                var items = strategyConvert.GetStrategyInfo(ScreenSummaryViewMode.Screen.ScreenAddress);

                if (items != null && items.Count > 0) {
                    // A new collection is assigned rather than the old one cleared, so the view is
                    // notified through the property setter.
                    MonitorOperList = new ObservableCollection<OperationMode>();

                    foreach (var item in items) {
                        var operationMode = new OperationMode();
                        operationMode.MonitorStrategyType = item.monitorStrategyType;
                        operationMode.ConditionStr = GetConditionStr(item.monitorStrategyType, item.minRuleCount, item.maxRuleCount);
                        // The action text is the localized prefix followed by the percentage; a
                        // brightness of 60 ends in "60%".
                        var str = Application.Current.Resources["BrightAdjustTo"].ToString() + "{0}%";
                        operationMode.ActionStr = string.Format(str, item.ScreenBrightPercent);
                        operationMode.ScreenBright = item.ScreenBrightPercent;
                        operationMode.MinRuleCount = item.minRuleCount;
                        operationMode.MaxRuleCount = item.maxRuleCount;
                        operationMode.FunInfo = item.FunPowerInfoList;
                        // Rows loaded from storage are flagged IsNotEdit.
                        operationMode.IsNotEdit = true;
                        MonitorOperList.Add(operationMode);
                    }

                }
                else {
                    // A screen with no stored rules shows no list at all instead of an empty one.
                    MonitorOperList = null;
                }
            }
        }

        private object _uiLockObj = new object();

        /// <summary>
        /// 将UI上的数据设置到数据库
        /// </summary>
        private void SetUIData(bool isAllScreen) {
            // Only a non-empty list is written. A null or empty list falls to the else branch,
            // which deletes the stored strategies.
            if (MonitorOperList != null && MonitorOperList.Count > 0) {
                // A row still in edit mode blocks the whole save. The message is shown and nothing
                // is written.
                if (MonitorOperList.Any(c => c.IsEdit)) {
                    NovaMessageBox.Show(Application.Current.Resources["ItemIsEdit"].ToString());
                    return;
                }

                var items = new List<MonitorOperation>();

                foreach (var item in MonitorOperList) {
                    var monitorOperation = new MonitorOperation();
                    monitorOperation.monitorStrategyType = item.MonitorStrategyType;

                    // Temperature rules store both bounds and enable both of them. Count rules
                    // store only the minimum. Any other type gets only its type and power list.
                    switch (item.MonitorStrategyType) {
                        case StrategyRuleType.AverageTemperatureName:
                        case StrategyRuleType.HighestTemperatureName:
                            monitorOperation.minRuleCount = item.MinRuleCount;
                            monitorOperation.maxRuleCount = item.MaxRuleCount;
                            monitorOperation.ScreenBrightPercent = item.ScreenBright;
                            monitorOperation.minRuleEnable = true;
                            monitorOperation.maxRuleEnable = true;
                            monitorOperation.BrightEnable = true;
                            break;
                        case StrategyRuleType.SmokeWarningNumberName:
                        case StrategyRuleType.BackupPowerNumberName:
                            monitorOperation.minRuleCount = item.MinRuleCount;
                            monitorOperation.ScreenBrightPercent = item.ScreenBright;
                            monitorOperation.minRuleEnable = true;
                            monitorOperation.BrightEnable = true;
                            break;
                    }

                    monitorOperation.FunPowerInfoList = item.FunInfo;

                    // PowerEnable is set only when the row has at least one power entry.
                    if (monitorOperation.FunPowerInfoList != null && monitorOperation.FunPowerInfoList.Count > 0) {
                        monitorOperation.PowerEnable = true;
                    }

                    items.Add(monitorOperation);
                }

                var strategyConvert = new StrategyConvert();

                // The success message appears only when SetStrategyInfo returns true; a false
                // result shows nothing.
                if (isAllScreen) {
                    if (strategyConvert.SetStrategyInfo(items, GetAllScreen()))
                        NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString());
                }
                else {
                    // The single-screen save needs a selected screen address. Without one, nothing
                    // is written and no message is shown.
                    if (ScreenSummaryViewMode?.Screen?.ScreenAddress != null && strategyConvert.SetStrategyInfo(items, ScreenSummaryViewMode.Screen.ScreenAddress))
                        NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString());
                }

            }
            else {
                // Deletion also needs a selected screen, even when it applies to all screens.
                if (ScreenSummaryViewMode?.Screen?.ScreenAddress != null) {
                    var strategyConvert = new StrategyConvert();

                    if (isAllScreen) {
                        if (strategyConvert.DeleteStrategyInfo(GetAllScreen()))
                            NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString());
                    }
                    else {
                        if (strategyConvert.DeleteStrategyInfo(ScreenSummaryViewMode.Screen.ScreenAddress))
                            NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Collects the ScreenAddress of each entry in ScreenCombox, in combo order, as the targets
        /// of an all-screen save.
        /// </summary>
        private List<ScreenAddress> GetAllScreen()
        {
            List<ScreenAddress> screenAddressList = new List<ScreenAddress>();

            foreach (var screen in ScreenSummaryViewMode.ScreenCombox)
            {
                var value = screen.ScreenAddress;
                screenAddressList.Add(value);
            }

            return screenAddressList;
        }

        /// <summary>
        /// Switching screens reloads from storage, which discards unsaved row edits.
        /// </summary>
        public override void ScreenChange() {
            UpdateUI();
        }

        #endregion

        #region Function Command

        /// <summary>
        /// Add 按钮点击事件
        /// </summary>
        /// <param name="obj"></param>
        public void OnAddClick(object obj) {
            // Creates the list when the last load found no rules, so that adding still works.
            if (MonitorOperList == null) {
                MonitorOperList = new ObservableCollection<OperationMode>();
            }

            // Only one row may be in edit mode at a time, so adding is refused while another row
            // is open.
            if (MonitorOperList.Count(r => r.IsEdit) > 0) {
                NovaMessageBox.Show(Application.Current.Resources["ItemIsEdit"].ToString());
                return;
            }

            // A new row starts in edit mode as an average-temperature rule with empty display
            // texts.
            MonitorOperList.Add(
                new OperationMode {
                    IsEdit = true,
                    ActionStr = "",
                    ConditionStr = "",
                    MonitorStrategyType = StrategyRuleType.AverageTemperatureName
                }
            );
        }

        /// <summary>
        /// Del 按钮点击事件
        /// </summary>
        /// <param name="obj"></param>
        public void OnDelClick(object obj) {
            // Removes the row passed as the parameter. Nothing is stored until a save command
            // runs.
            MonitorOperList.Remove((OperationMode) obj);
        }

        /// <summary>
        /// Edit 按钮点击事件
        /// </summary>
        /// <param name="obj"></param>
        public void OnEditClick(object obj) {
            // Before another row is opened, any row already in edit mode is validated and
            // committed through OnSaveClick. If it is invalid, a generic message is shown and the
            // clicked row stays closed.
            var edit = MonitorOperList?.FirstOrDefault(r => r.IsEdit);

            if (edit != null) {
                var (item1, _) = DataValidation(edit);
                if (item1 == false) {
                    NovaMessageBox.Show(Application.Current.Resources["PleaseCompleteEditialItem"].ToString());
                    return;
                }
                OnSaveClick(edit);
            }

            // Opens the clicked row. If it was the row just committed, it goes straight back into
            // edit mode.
            var operationMode = (OperationMode) obj;
            operationMode.IsEdit = true;
        }

        /// <summary>
        /// Save 按钮点击事件
        /// </summary>
        /// <param name="obj"></param>
        public void OnSaveClick(object obj) {
            var operationMode = (OperationMode) obj;
            // On failure, the specific validation message is shown and the row stays in edit mode.
            var (item1, item2) = DataValidation(operationMode);

            if (item1 == false) {
                NovaMessageBox.Show(item2);
                return;
            }

            // After validation passes, the row leaves edit mode and its texts are rebuilt from the
            // edited values.
            operationMode.IsEdit = false;
            var str = Application.Current.Resources["BrightAdjustTo"].ToString() + "{0}%";
            operationMode.ActionStr = string.Format(str, operationMode.ScreenBright);
            operationMode.ConditionStr = GetConditionStr(operationMode.MonitorStrategyType, operationMode.MinRuleCount, operationMode.MaxRuleCount);
        }

        private void OnClearClick(object obj) {
            // Clears only after the user confirms, and only in memory. A later save with the empty
            // list deletes the stored strategies.
            if (NovaMessageBox.Show(Application.Current.Resources["DeleteConfirm"].ToString(),
                    Application.Current.Resources["Delete"].ToString(),
                    MessageDlgButton.OKCancel)
                == MessageDlgResult.OK) {
                MonitorOperList?.Clear();
            }
        }

        public void OnPowerClick(object obj) {
            var operationMode = (OperationMode) obj;

            //编辑
            if (operationMode.FunInfo != null && operationMode.FunInfo.Count > 0) {
                var dlg = new PowerManage();

                var viewMode =
                    (PowerManageViewMode)dlg.DataContext;

                viewMode.FunPowerInfoList = operationMode.FunInfo;

                if (dlg.ShowDialog() == true) {
                    // When the dialog returns OK, the row gets a new list of new FunPowerInfo
                    // objects holding the four edited fields. Cancel leaves FunInfo unchanged.
                    operationMode.FunInfo = new List<FunPowerInfo>();

                    for (int i = 0; i < viewMode.FunPowerInfoList.Count; i++) {
                        FunPowerInfo funPowerInfo = new FunPowerInfo();
                        funPowerInfo.FunPowerName = viewMode.FunPowerInfoList[i].FunPowerName;
                        funPowerInfo.Loction = viewMode.FunPowerInfoList[i].Loction;
                        funPowerInfo.PowerIndex = viewMode.FunPowerInfoList[i].PowerIndex;
                        funPowerInfo.FunPowerState = viewMode.FunPowerInfoList[i].FunPowerState;
                        operationMode.FunInfo.Add(funPowerInfo);
                    }
                }
            }
            else {
                //添加
                var loctionS = Ioc.Ioc.Get<IMonitorDBManagerService>().GetSystemScreenFunction(ScreenSummaryViewMode?.Screen?.ScreenAddress);

                // A row with no power entries asks the database service for the screen's function
                // entries. If there are none, it shows the NoFunctionCard message and opens no
                // dialog.
                if (loctionS != null && loctionS.Count > 0) {
                    var dlg = new PowerManage();

                    var viewMode =
                        (PowerManageViewMode) dlg.DataContext;

                    // The dialog is filled from the service result, and on OK its entries are
                    // copied into a new list as in the edit branch.
                    viewMode.UpdatePowerList(loctionS);

                    if (dlg.ShowDialog() == true) {
                        operationMode.FunInfo = new List<FunPowerInfo>();

                        for (int i = 0; i < viewMode.FunPowerInfoList.Count; i++) {
                            FunPowerInfo funPowerInfo = new FunPowerInfo();
                            funPowerInfo.FunPowerName = viewMode.FunPowerInfoList[i].FunPowerName;
                            funPowerInfo.Loction = viewMode.FunPowerInfoList[i].Loction;
                            funPowerInfo.PowerIndex = viewMode.FunPowerInfoList[i].PowerIndex;
                            funPowerInfo.FunPowerState = viewMode.FunPowerInfoList[i].FunPowerState;
                            operationMode.FunInfo.Add(funPowerInfo);
                        }
                    }
                }
                else {
                    NovaMessageBox.Show(Application.Current.Resources["NoFunctionCard"].ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取条件字符串
        /// </summary>
        /// <param name="MonitorStrategyType"></param>
        /// <param name="minRuleCount"></param>
        /// <param name="maxRuleCount"></param>
        /// <returns></returns>
        private string GetConditionStr(StrategyRuleType MonitorStrategyType, int minRuleCount, int maxRuleCount) {
            // Picks a localized format by strategy type. Temperature formats get the minimum and
            // maximum; count formats get only the minimum. Any other type returns an empty string.
            var conditionStr = "";

            switch (MonitorStrategyType) {
                case StrategyRuleType.AverageTemperatureName:
                    conditionStr = string.Format(Application.Current.Resources["AverageTemperatureBetween"].ToString(), minRuleCount,
                        maxRuleCount);
                    break;
                case StrategyRuleType.HighestTemperatureName:
                    conditionStr = string.Format(Application.Current.Resources["HighestTemperatureBetween"].ToString(), minRuleCount, maxRuleCount);
                    break;
                case StrategyRuleType.SmokeWarningNumberName:
                    conditionStr = string.Format(Application.Current.Resources["SmokeWarningNumberOvertop"].ToString(), minRuleCount);
                    break;
                case StrategyRuleType.BackupPowerNumberName:
                    conditionStr = string.Format(Application.Current.Resources["BackupPowerNumberOvertop"].ToString(), minRuleCount);
                    break;
            }

            return conditionStr;
        }

        /// <summary>
        /// Returns (valid, message), with an empty message on success. Type-specific checks run
        /// first and the brightness check runs last. Each failed check returns immediately with its
        /// own message.
        /// </summary>
        private (bool, string) DataValidation(OperationMode operationMode) {
            if (operationMode.MonitorStrategyType == StrategyRuleType.AverageTemperatureName ||
                operationMode.MonitorStrategyType == StrategyRuleType.HighestTemperatureName) {
                // Only the lower bound of the minimum and the upper bound of the maximum are
                // checked. A rule of 20–24 passes here but fails the next check, because 24 is
                // less than 20 + 5.
                if (operationMode.MinRuleCount < 0 || operationMode.MaxRuleCount > 100) {
                    return (false, Application.Current.Resources["ShouldBetween0to100"].ToString());
                }

                if (operationMode.MaxRuleCount < operationMode.MinRuleCount + StepOfMinAndMaxTemprature) {
                    return (false, string.Format(Application.Current.Resources["LeastStepOfMinAndMax"].ToString(), StepOfMinAndMaxTemprature));
                }

                // Each other temperature rule is compared, whether it is an average or a highest
                // rule. The current row is skipped by reference, not by value.
                if (MonitorOperList.Count > 0) {
                    var crossItem = MonitorOperList
                        .Where(item => !ReferenceEquals(item, operationMode))
                        .FirstOrDefault(item => IsTemperatureStrategy(item)
                        && IsCrossTemperature(item, operationMode));

                    if (crossItem != null) {
                        return (false, string.Format(Application.Current.Resources["StrategyDuplicate"].ToString(), StepOfMinAndMaxTemprature));
                    }
                }

            } else if (operationMode.MonitorStrategyType == StrategyRuleType.SmokeWarningNumberName ||
                       operationMode.MonitorStrategyType == StrategyRuleType.BackupPowerNumberName) {
                // Count rules need a threshold of at least 1. A second rule of the same type with
                // the same threshold is rejected.
                if (operationMode.MinRuleCount <= 0) {
                    return (false, Application.Current.Resources["MinValueShouldGreat0"].ToString());
                }

                if (MonitorOperList.Count > 0) {
                    var duplicateItem = MonitorOperList
                        .Where(item => !ReferenceEquals(item, operationMode))
                        .FirstOrDefault(item => item.MonitorStrategyType == operationMode.MonitorStrategyType
                                                && item.MinRuleCount == operationMode.MinRuleCount);

                    if (duplicateItem != null) {
                        return (false, GetResource("StrategyDuplicate2"));
                    }
                }

            }

            // Brightness above 100 is rejected for every strategy type. Negative values are not
            // checked here.
            if (operationMode.ScreenBright > 100) {
                return (false, Application.Current.Resources["BrightShouldLess100"].ToString());
            }

            return (true, String.Empty);
        }

        /// <summary>
        /// True when the source's minimum or maximum falls strictly inside the item's range widened
        /// by the step on both sides, or when the source fully contains the item. For item 20–30,
        /// the open range is 15–35: a source of 33–40 crosses, while 35–45 does not.
        /// </summary>
        private bool IsCrossTemperature(OperationMode item, OperationMode source)
        {
            return (item.MinRuleCount - StepOfMinAndMaxTemprature < source.MinRuleCount && item.MaxRuleCount + StepOfMinAndMaxTemprature > source.MinRuleCount)
                || (item.MinRuleCount - StepOfMinAndMaxTemprature < source.MaxRuleCount && item.MaxRuleCount + StepOfMinAndMaxTemprature > source.MaxRuleCount)
                || (source.MinRuleCount <= item.MinRuleCount && source.MaxRuleCount >= item.MaxRuleCount);
        }

        private bool IsTemperatureStrategy(OperationMode item)
        {
            return item.MonitorStrategyType == StrategyRuleType.AverageTemperatureName ||
                        item.MonitorStrategyType == StrategyRuleType.HighestTemperatureName;
        }


        #region MultiSet Params Command

        private ICommand _saveCommand;

        /// <summary>
        /// Saves the list for the current screen only.
        /// </summary>
        public ICommand SaveCommand {
            get {
                if (_saveCommand == null) {
                    _saveCommand = new RelayCommand<object>(SaveSetting, arg => true);
                }
                return _saveCommand;
            }
        }

        private ICommand _saveAllScreenCommand;

        public void SaveSetting(object obj) {
            SetUIData(false);
        }

        /// <summary>
        /// Saves the same list to every screen in ScreenCombox.
        /// </summary>
        public ICommand SaveAllScreenCommand
        {
            get
            {
                if (_saveAllScreenCommand == null)
                {
                    _saveAllScreenCommand = new RelayCommand<object>(SaveAllScreenSetting, arg => true);
                }
                return _saveAllScreenCommand;
            }
        }

        public void SaveAllScreenSetting(object obj)
        {
            SetUIData(true);
        }

        #endregion MultiSet Params Command
    }
}
