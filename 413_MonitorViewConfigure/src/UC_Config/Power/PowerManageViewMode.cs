/*
 * Builds and edits the power entries of function cards. UpdatePowerList expands each card location
 * into _powerCount entries, one per power index, each starting in the Reboot state, and replaces
 * FunPowerInfoList with the new list. The open, close and still commands each take a bound
 * FunPowerInfo and set its state to BootUp, Shutdown or Reboot. Each command property creates a
 * new RelayCommand every time it is read.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.Mode.Configure;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System.Collections.Generic;
using System.Windows.Input;

namespace Monitor.View.Configure.UC_Config.Power
{
    public class PowerManageViewMode : ViewModelBase
    {
        private List<FunPowerInfo> _funPowerInfoList;
        /// <summary>
        /// Number of power entries generated for each card location in UpdatePowerList.
        /// </summary>
        private int _powerCount = 8;
        public List<FunPowerInfo> FunPowerInfoList
        {
            get
            {
                return _funPowerInfoList;
            }

            set
            {
                SetProperty(ref _funPowerInfoList, value);
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return new RelayCommand<object>(SaveSetting, arg => true);
            }
        }

        public void SaveSetting(object obj)
        {
        }

        public ICommand OpenClickCommand
        {
            get
            {
                return new RelayCommand<object>(OpenClickSetting, arg => true);
            }
        }

        public void OpenClickSetting(object obj)
        {
            // The command parameter must be a FunPowerInfo; any other type makes the cast throw.
            var funPower = (FunPowerInfo)obj;
            funPower.FunPowerState = PowerManagerOperatorType.BootUp;
        }

        public ICommand CloseClickCommand
        {
            get
            {
                return new RelayCommand<object>(CloseClickSetting, arg => true);
            }
        }

        public void CloseClickSetting(object obj)
        {
            var funPower = (FunPowerInfo)obj;
            funPower.FunPowerState = PowerManagerOperatorType.Shutdown;
        }

        public ICommand StillClickCommand
        {
            get
            {
                return new RelayCommand<object>(StillClickSetting, arg => true);
            }
        }

        public void StillClickSetting(object obj)
        {
            var funPower = (FunPowerInfo)obj;
            funPower.FunPowerState = PowerManagerOperatorType.Reboot;
        }
        /// <summary>
        /// An empty location list produces an empty FunPowerInfoList; two locations produce 16
        /// entries, 8 for each.
        /// </summary>
        public void UpdatePowerList(List<FunctionCardLoction> functionCardLoctions)
        {
            var funPowerInfoList = new List<FunPowerInfo>();
            foreach (var loction in functionCardLoctions)
            {
                for (int powerIndex = 0; powerIndex < _powerCount; powerIndex++)
                {
                    var funPowerInfo = new FunPowerInfo();
                    // The name joins the location fields and the power index with dashes. For
                    // example, Com "COM3", sender 0, port 1, function 2 and power index 5 give
                    // "COM3-0-1-2-5".
                    funPowerInfo.FunPowerName = loction.Com + "-" + loction.SenderIndex + "-" + loction.PortIndex + "-"+loction.FunctionIndex+"-"+powerIndex.ToString();
                    funPowerInfo.Loction = loction;
                    funPowerInfo.PowerIndex = powerIndex;
                    funPowerInfo.FunPowerState = PowerManagerOperatorType.Reboot;
                    funPowerInfoList.Add(funPowerInfo);
                }
            }
            // The whole list is replaced in one assignment, so the view gets a single change
            // notification.
            FunPowerInfoList = funPowerInfoList;
        }
    }
}
