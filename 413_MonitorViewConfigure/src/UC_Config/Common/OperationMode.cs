/*
 * Holds the editable state of one monitoring operation: the strategy rule type, condition and
 * action text, edit flags, rule-count bounds, screen brightness and function power entries. Every
 * property raises a change notification through SetProperty. IsEdit keeps IsNotEdit as its
 * inverse, so a view can bind to either one. When the strategy type selection changes,
 * SelectedChangedCommand resets the rule counts and brightness to match the new type.
 */
using Monitor.BLL.Common;
using Monitor.View.Mode.Configure;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System.Collections.Generic;
using System.Windows.Input;

namespace Monitor.View.Configure.UC_Config.Common
{
    public class OperationMode : ViewModelBase
    {
        private StrategyRuleType _MonitorStrategyType;
        public StrategyRuleType MonitorStrategyType
        {
            get
            {
                return _MonitorStrategyType;
            }

            set
            {
                SetProperty(ref _MonitorStrategyType, value, "MonitorStrategyType");
            }
        }

        private string _conditionStr;
        public string ConditionStr
        {
            get
            {
                return _conditionStr;
            }

            set
            {
                SetProperty(ref _conditionStr, value, "ConditionStr");
            }
        }

        private string _actionStr;
        public string ActionStr
        {
            get
            {
                return _actionStr;
            }

            set
            {
                SetProperty(ref _actionStr, value, "ActionStr");
            }
        }


        /// <summary>
        /// Starts false, matching the true start value of _isNotEdit, so the two flags are opposite
        /// from construction on.
        /// </summary>
        private bool _isEdit=false;
        public bool IsEdit
        {
            get
            {
                return _isEdit;
            }

            set
            {
                SetProperty(ref _isEdit, value, "IsEdit");
                // IsNotEdit is only kept opposite here; assigning IsNotEdit directly does not
                // touch IsEdit, so the pair can then disagree.
                IsNotEdit = !value;
            }
        }

        private bool _isNotEdit = true;
        public bool IsNotEdit
        {
            get
            {
                return _isNotEdit;
            }

            set
            {
                SetProperty(ref _isNotEdit, value, "IsNotEdit");
            }
        }
        private int _minRuleCount = 0;
        public int MinRuleCount
        {
            get
            {
                return _minRuleCount;
            }

            set
            {
                SetProperty(ref _minRuleCount, value, "MinRuleCount");
            }
        }

        private int _maxRuleCount = 0;
        public int MaxRuleCount
        {
            get
            {
                return _maxRuleCount;
            }
           set
            {
                SetProperty(ref _maxRuleCount, value);
            }
        }

        private int _screenBright;
        public int ScreenBright
        {
            get
            {
                return _screenBright;
            }

            set
            {
                SetProperty(ref _screenBright, value);
            }
        }
        private List<FunPowerInfo> _funInfo;
        public List<FunPowerInfo> FunInfo
        {
            get
            {
                return _funInfo;
            }

            set
            {
                SetProperty(ref _funInfo, value);
            }
        }

        private ICommand _selectedChangedCommand;
        public ICommand SelectedChangedCommand
        {
            get
            {
                // Created on first read and cached, so every binding that reads the property gets
                // the same command instance.
                if (_selectedChangedCommand == null)
                    _selectedChangedCommand = new RelayCommand<object>(SelectedChanged, arg => true);
                return _selectedChangedCommand;
            }
        }

        private void SelectedChanged(object obj)
        {
            // And or Or gets a minimum of 1 rule and any other strategy type gets 0. For example,
            // switching to Or sets MinRuleCount 1, MaxRuleCount 0 and ScreenBright 0. The command
            // argument is not read.
            if (MonitorStrategyType == StrategyRuleType.And || MonitorStrategyType == StrategyRuleType.Or)
            {
                MinRuleCount = 1;
            }
            else
            {
                MinRuleCount = 0;
            }
            // These two are reset to 0 for every strategy type, after the minimum has been chosen.
            MaxRuleCount = 0;
            ScreenBright = 0;
        }
    }
}
