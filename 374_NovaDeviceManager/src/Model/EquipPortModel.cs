using GalaSoft.MvvmLight;
using Nova.DeviceManager.MVVM;

namespace Nova.DeviceManager.Model
{
    /// <summary>
    /// 设备Port模型
    /// </summary>
    public class EquipPortModel: ViewModelBase
    {
        /// <summary>
        /// 端口名称
        /// </summary>
        private string portstr;
        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortStr
        {
            get { return portstr; }
            set { portstr = value; RaisePropertyChanged("PortStr"); }
        }

        /// <summary>
        /// 端口Id
        /// </summary>
        public int PortId { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        private int number;
        /// <summary>
        /// 序号
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; RaisePropertyChanged("Number"); }
        }

        /// <summary>
        /// 是否被选中
        /// </summary>
        private bool isSelected;
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
                // Every change, including deselection, notifies the window view model through its
                // singleton, so setting this property during construction also triggers
                // SelectOnePort.
                DeviceManagerWindowViewModel.Instance.SelectOnePort();
            }
        }

        /// <summary>
        /// 箱体数量
        /// </summary>
        private int cardCount;
        /// <summary>
        /// 箱体数量
        /// </summary>
        public int CardCount
        {
            get { return cardCount; }
            set { cardCount = value; RaisePropertyChanged("CardCount"); }
        }

        /// <summary>
        /// 载重
        /// </summary>
        private int percent;
        /// <summary>
        /// 载重
        /// </summary>
        public int Percent
        {
            get { return percent; }
            set { percent = value; RaisePropertyChanged("Percent"); }
        }

    }
}
