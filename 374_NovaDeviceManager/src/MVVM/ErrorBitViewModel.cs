/*
 * Holds one flag, IsRefreshing, which starts true and notifies the bound view through MvvmLight
 * whenever it is set.
 */
using GalaSoft.MvvmLight;
using Nova.DeviceManager;
using BRARARIO.ControllerMode.Equipment;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 错误统计视图模型
    /// </summary>
    public class ErrorBitViewModel : ViewModelBase
    {
        /// <summary>
        /// 刷新状态
        /// </summary>
        private bool isRefreshing = true;

        /// <summary>
        /// 刷新状态
        /// </summary>
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set
            {
                isRefreshing = value;
                // Notifies even when the new value equals the old one.
                RaisePropertyChanged(() => IsRefreshing);
            }
        }
    }
}
