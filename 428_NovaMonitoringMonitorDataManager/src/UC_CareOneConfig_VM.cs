using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 屏体注册面板的视图模型 (written for the build: the tree does not hold this class; only the
    /// members UC_CareOneConfig and its bindings use): CmdInitialize loads a screen's
    /// registration info into the bound properties.
    /// </summary>
    public class UC_CareOneConfig_VM : ViewModelBase
    {
        private string _sn10;
        private int _width;
        private int _height;
        private double _latitude;
        private double _longitude;
        private string _led_name;
        private string _card_Num;

        public UC_CareOneConfig_VM()
        {
            CmdInitialize = new RelayCommand<DataOneRegistationInfo>(Initialize);
        }

        public RelayCommand<DataOneRegistationInfo> CmdInitialize { get; private set; }

        public string Sn10 { get { return _sn10; } set { Set(ref _sn10, value); } }

        public int Width { get { return _width; } set { Set(ref _width, value); } }

        public int Height { get { return _height; } set { Set(ref _height, value); } }

        public double Latitude { get { return _latitude; } set { Set(ref _latitude, value); } }

        public double Longitude { get { return _longitude; } set { Set(ref _longitude, value); } }

        public string Led_name { get { return _led_name; } set { Set(ref _led_name, value); } }

        public string Card_Num { get { return _card_Num; } set { Set(ref _card_Num, value); } }

        private void Initialize(DataOneRegistationInfo info)
        {
            if (info == null)
            {
                return;
            }
            Sn10 = info.Sn10;
            Width = info.Width;
            Height = info.Height;
            Latitude = info.Latitude;
            Longitude = info.Longitude;
            Led_name = info.Led_name;
            Card_Num = info.Card_Num;
        }
    }
}
