/*
 * Edits the red, green and blue current gains of a scan board property object with three scroll
 * bars, and shows the drive current that each gain maps to. The control adds itself as the only
 * item of its own binding source. Moving a scroll bar sets a gain property, the gain setter
 * recomputes its current string, and PropertyChanged refreshes the bound labels. Callers assign
 * ScanBdProp to load the gains, then call GetDataFromUI to copy the edited gains back into that
 * same object.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// SM16188B类扫描板扩展面板
    /// </summary>
    public partial class UC_SM16188BExtend : UserControl, INotifyPropertyChanged
    {
        public UC_SM16188BExtend()
        {
            InitializeComponent();
            // The binding source is only created inside InitializeComponent, so this Add must come
            // after it; it makes this instance the object that the scroll bars and labels bind to.
            uCSM16188BExtendBindingSource.Add(this);
            _currentDisplayDict = new Dictionary<int, string>();
            // Builds 16 steps spaced 1.4 mA apart: index 0 gives "18.7mA" and index 15 gives 18.7
            // + 21 = "39.7mA".
            for (int i = 0; i < 16; i++)
            {
                double temp = 18.7 + i * 1.4;
                string tempString = temp.ToString("f1") + "mA";
                _currentDisplayDict.Add(i, tempString);
            }
        }
        BindingSource _redControl = new BindingSource();
        BindingSource _greenControl = new BindingSource();
        BindingSource _blueControl = new BindingSource();

        int _redGain;
        int _greenGain;
        int _blueGain;

        /// <summary>
        /// 红色增益系数改变时，自动修改红色的显示电流
        /// </summary>
        public int RedGain
        {
            get
            {
                return _redGain;
            }
            set
            {
                _redGain = value; //设置红色增益系数
                // The current string is updated before the gain notification is raised, so the
                // label and the scroll bar change together whether the value comes from the UI or
                // from ScanBdProp.
                RedCurrentDisplay = GetCurrentFromCurrentGain(value);
                NotifyPropertyChanged("RedGain");
            }
        }

        string _redCurrentDisplay = "";

        public string RedCurrentDisplay
        {
            get
            {
                return _redCurrentDisplay;
            }
            set
            {
                _redCurrentDisplay = value;
                NotifyPropertyChanged("RedCurrentDisplay");
            }
        }
        /// <summary>
        /// 绿色增益系数改变时，自动修改绿色的显示电流
        /// </summary>
        public int GreenGain
        {
            get
            {
                return _greenGain;
            }
            set
            {
                _greenGain = value; //设置绿色色增益系数
                GreenCurrentDisplay = GetCurrentFromCurrentGain(value);
                NotifyPropertyChanged("GreenGain");
            }
        }

        string _greenCurrentDisplay = "";

        public string GreenCurrentDisplay
        {
            get
            {
                return _greenCurrentDisplay;
            }
            set
            {
                _greenCurrentDisplay = value;
                NotifyPropertyChanged("GreenCurrentDisplay");
            }
        }
        /// <summary>
        /// 蓝色增益系数改变时，自动修改蓝色的显示电流
        /// </summary>
        public int BlueGain
        {
            get
            {
                return _blueGain;
            }
            set
            {
                _blueGain = value;         //设置蓝色色增益系数
                BlueCurrentDisplay = GetCurrentFromCurrentGain(value);
                NotifyPropertyChanged("BlueGain");
            }
        }

        string _blueCurrentDisplay = "";

        public string BlueCurrentDisplay
        {
            get
            {
                return _blueCurrentDisplay;
            }
            set
            {
                _blueCurrentDisplay = value;
                NotifyPropertyChanged("BlueCurrentDisplay");
            }
        }

        ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            // Routing the loaded gains through the properties, not the fields, raises the
            // notifications that refresh the scroll bars and current labels.
            set
            {
                _scanBdProp = value;
                RedGain = _scanBdProp.RedGain;
                GreenGain = _scanBdProp.GreenGain;
                BlueGain = _scanBdProp.BlueGain;
            }
        }

        /// <summary>
        /// 根据增益系数得到电流字符串，
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private string GetCurrentFromCurrentGain(int gain)
        {
            // Shifting right by 4 divides the gain by 16, so the scroll-bar range 0 to 255 maps
            // onto the 16 table entries; for example, 200 >> 4 = 12 gives 18.7 + 16.8 = "35.5mA".
            int index = gain >> 4;
            if (_currentDisplayDict.ContainsKey(index))
            {
                return _currentDisplayDict[index];
            }
            else
            {
                // A negative gain, or one above 255, gives an index outside 0 to 15, and the label
                // then shows an empty string.
                return "";
            }
        }

        /// <summary>
        /// 从界面取得修改后的值
        /// </summary>
        public void GetDataFromUI()
        {
            _scanBdProp.RedGain = RedGain;
            _scanBdProp.GreenGain = GreenGain;
            _scanBdProp.BlueGain = BlueGain;
            // VRedGain receives the red gain that was just written, not a separate value from the
            // UI.
            _scanBdProp.VRedGain = _scanBdProp.RedGain;
        }

        /// <summary>
        /// 显示电流与内部增益系数的字典
        /// </summary>
        Dictionary<int, string> _currentDisplayDict;

        /// <summary>
        /// Raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Notifies the observer that something has changed.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            // The handler is null when nothing has subscribed, for example before the bindings
            // attach, so the event is raised only when it has listeners.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
