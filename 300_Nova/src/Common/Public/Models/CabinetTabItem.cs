/*
 * Bindable tab header for cabinet management. Every setter raises a property-change notification
 * through MVVM Light's ViewModelBase. TabIndex, CabinetTab and IsFinished take part in JSON, while
 * IsEnabled is skipped.
 */
using Common.Public.Enums;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using System.Windows.Controls;

namespace Common.Public.Models
{
    /// <summary>
    /// 箱体管理中的tab表头
    /// </summary>
    public class CabinetTabItem:ViewModelBase
    {
        private int _tabIndex;
        /// <summary>
        /// 箱体在机器中下发的顺序
        /// </summary>
        public int TabIndex
        {
            get => _tabIndex;
            set
            {
                _tabIndex = value;
                // The notification is raised on every set, even when the value is unchanged. The
                // other setters here behave the same way.
                RaisePropertyChanged("TabIndex");
            }
        }

        /// <summary>
        /// Backing field for CabinetTab. JSON stores that value as its enum member name through
        /// StringEnumConverter.
        /// </summary>
        private CabinetTabItemType _cabinetTab;

        /// <summary>
        /// 箱体类型
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public CabinetTabItemType CabinetTab
        {
            get => _cabinetTab;
            set
            {
                _cabinetTab = value;
                RaisePropertyChanged("CabinetTab");
            }
        }

        /// <summary>
        /// Excluded by JsonIgnore, so a deserialized item has it false until code sets it.
        /// </summary>
        private bool _isEnabled;
        /// <summary>
        /// tab项是否显示，箱体管理中部分Tab不显示的需求使用
        /// </summary>
        [JsonIgnore]
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        private bool _isFinished;
        /// <summary>
        /// 是否完成配置，有些配置必须要求用户输入可用于跳转的判斷
        /// </summary>
        public bool IsFinished
        {
            get => _isFinished; set
            {
                _isFinished = value;
                RaisePropertyChanged("IsFinished");
            }
        }

        /// <summary>
        /// Holds a live WPF TabItem control, not data.
        /// </summary>
        private TabItem _tabItemContent;

        public TabItem TabItemContent
        {
            get => _tabItemContent;
            set
            {
                _tabItemContent = value;
                RaisePropertyChanged("TabItem");
            }
        }
    }
}
