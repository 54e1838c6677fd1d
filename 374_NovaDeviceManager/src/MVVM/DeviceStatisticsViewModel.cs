/*
 * Holds the data shown in device statistics: the controller version and note, plus two collections
 * of FPGAMCUInfo entries for FPGA and MCU details. Each FPGAMCUInfo entry holds a count, a
 * version, a note and a list of card locations. Every setter stores the value and raises change
 * notification under the property's name as a literal string, so renaming a property needs that
 * string changed too. A single shared DeviceStatisticsViewModel is reached through Instance.
 */
using GalaSoft.MvvmLight;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 设备统计ViewModel
    /// </summary>
    public class DeviceStatisticsViewModel : ViewModelBase
    {
        /// <summary>
        /// 单例对象
        /// </summary>
        private static DeviceStatisticsViewModel _instance;
        /// <summary>
        /// 单例对象 属性
        /// </summary>
        public static DeviceStatisticsViewModel Instance
        {
            // The instance is created on first access with no locking, then the same object is
            // returned on every later call.
            get
            {
                if (_instance == null)
                {
                    _instance = new DeviceStatisticsViewModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 控制器版本
        /// </summary>
        public string ControllerVersion
        {
            get { return controllerVersion; }
            set
            {
                controllerVersion = value;
                RaisePropertyChanged("ControllerVersion");
            }
        }

        /// <summary>
        /// Both detail collections start empty, so bindings see an empty list rather than null
        /// until a setter replaces them.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<FPGAMCUInfo> _FPGADetail = new System.Collections.ObjectModel.ObservableCollection<FPGAMCUInfo>();

        private System.Collections.ObjectModel.ObservableCollection<FPGAMCUInfo> _MCUDetail = new System.Collections.ObjectModel.ObservableCollection<FPGAMCUInfo>();

        private string controllerVersion;

        private string controllerNote;

        /// <summary>
        /// 控制器备注
        /// </summary>
        public string ControllerNote
        {
            get { return controllerNote; }
            set
            {
                controllerNote = value;
                RaisePropertyChanged("ControllerNote");
            }

        }
        /// <summary>
        /// FPGA详情
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FPGAMCUInfo> FPGADetail
        {
            get
            {
                return _FPGADetail;
            }
            set
            {
                // Assigning a new collection raises FPGADetail; changes inside the collection are
                // reported by the ObservableCollection itself.
                _FPGADetail = value;
                RaisePropertyChanged("FPGADetail");
            }
        }
        /// <summary>
        /// MCU详情
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FPGAMCUInfo> MCUDetail
        {
            get
            {
                return _MCUDetail;
            }
            set
            {
                // Assigning a new collection raises MCUDetail; changes inside the collection are
                // reported by the ObservableCollection itself.
                _MCUDetail = value;
                RaisePropertyChanged("MCUDetail");
            }
        }
    }
    /// <summary>
    /// FPGA或MCU对象
    /// </summary>
    public class FPGAMCUInfo : ViewModelBase
    {
        private int count;
        private string version;
        private string note;

        /// <summary>
        /// Unlike the detail collections, this starts as null until CardLocation is assigned.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> cardLocation;
        /// <summary>
        /// 个数
        /// </summary>
        public int Count
        {
            get { return count; }
            set
            {
                count = value;
                RaisePropertyChanged("Count");
            }
        }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {

            get { return version; }
            set
            {
                version = value;
                RaisePropertyChanged("Version");
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note
        {
            get { return note; }
            set
            {
                note = value;
                RaisePropertyChanged("Note");
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> CardLocation
        {
            get { return cardLocation; }
            set
            {
                cardLocation = value;
                RaisePropertyChanged("CardLocation");
            }
        }

    }
}
