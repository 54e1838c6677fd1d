/*
 * A user control that edits one screen's registration: it shows the SN, card counts and size
 * read-only, and binds the name, longitude and latitude boxes to a UC_CareOneConfig_VM. The
 * constructor subscribes to a messenger token. A matching open-data message loads the view model
 * and reports through ScreenAliaNameEvent whether the name is empty. Name edits raise the same
 * event, the cancel button raises CareRegisterCancelEvent with the SN, and the map picker writes
 * coordinates into the boxes. Dispose unsubscribes from the messenger and cleans up the view
 * model.
 */
using System;
using System.Windows.Forms;
using Nova.Control;
using GalaSoft.MvvmLight.Messaging;
using Nova.Monitoring.MonitorDataManager;
using Nova.Monitoring.UI.MonitorFromDisplay;
using Nova.Monitoring.UI.MonitorFromDisplay.Properties;
using Nova.Monitoring.Control;
using Nova.NovaCare.TileMap.Core;

namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    public partial class UC_CareOneConfig : UserControl
    {
        /// <summary>
        /// Created in the constructor and used as the binding source's data, so the bound boxes
        /// read from and write to this instance.
        /// </summary>
        private UC_CareOneConfig_VM _vm = null;
        /// <summary>
        /// 屏SN
        /// </summary>
        public string _screenSn = String.Empty;

        #region 事件定义
        /// <summary>
        /// SN码取消操作事件
        /// </summary>
        /// <param name="screenSN"></param>
        public delegate void CareRegisterCancelHandler(string screenSN);
        public event CareRegisterCancelHandler CareRegisterCancelEvent;

        /// <summary>
        /// 是否填写屏别名
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="isEmapy"></param>
        public delegate void ScreenAliaNameHandler(String sn, Boolean isEmapy);
        public event ScreenAliaNameHandler ScreenAliaNameEvent;


        /// <summary>
        /// 屏SN
        /// </summary>
        public string ScreenSN
        {
            set { _screenSn = value; }
            get { return _screenSn; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CareOneConfig()
        {
            InitializeComponent();
            _vm = new UC_CareOneConfig_VM();
            // Replaces the design-time type data source with this instance, so the bindings set up
            // in InitializeComponent now point at _vm.
            uCCareOneConfigVMBindingSource.DataSource = _vm;
            // ScreenSN should be set before data is sent, because the handler ignores messages for
            // any other SN.
            Messenger.Default.Register<DataOneRegistationInfo>(this, MsgToken.MSG_CareOneConfig_OpenDATA, OnCareOneConfigOpenData);
        }

        /// <summary>
        /// 打开屏数据
        /// </summary>
        private void OnCareOneConfigOpenData(DataOneRegistationInfo dataInfo)
        {
            // Every control registered under this token receives each message, so the SN
            // comparison picks the one for this screen.
            if (dataInfo.Sn==ScreenSN)
            {
                _vm.CmdInitialize.Execute(dataInfo);
                if (ScreenAliaNameEvent != null)
                {
                    // After loading, the owner learns whether the screen still lacks a name.
                    ScreenAliaNameEvent(_screenSn, string.IsNullOrEmpty(_vm.Led_name));
                }
            }
        }
        
        /// <summary>
        /// 关闭
        /// </summary>
        private void UC_CareOneConfig_Closed()
        {
            // Undoes the constructor's registration with the same token and handler; only Dispose
            // calls this.
            Messenger.Default.Unregister<DataOneRegistationInfo>(this, MsgToken.MSG_CareOneConfig_OpenDATA, OnCareOneConfigOpenData);
            _vm.Cleanup();
        }

        /// <summary>
        /// 取消setting屏幕按键单击
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {           
            if (CareRegisterCancelEvent!=null)
            {
                CareRegisterCancelEvent(ScreenSN);
            }
        }

        /// <summary>
        /// 屏别名
        /// </summary>
        private void txt_ScreenAliaName_TextChanged(object sender, EventArgs e)
        {
            if (ScreenAliaNameEvent != null)
            {             
                //若是全部是空格
                if (txt_ScreenAliaName.Text.Replace(" ", "") == "")
                {
                    ScreenAliaNameEvent(ScreenSN, true);
                }
                else
                {
                    // Text reaching this branch contains a character other than a space, so this
                    // always passes false.
                    ScreenAliaNameEvent(ScreenSN, string.IsNullOrEmpty(txt_ScreenAliaName.Text));
                }
            }
        }

        private void crystalButton_Positioning_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 定位
        /// </summary>
        private void pic_Positioning_Click(object sender, EventArgs e)
        {         
            TileMapView view = new TileMapView();
            // The boxes are left unchanged unless the dialog returns exactly true.
            bool? showDialog = view.ShowDialog();
            if (showDialog == true)
            {
                PointLatLng currentPosition =  view.CurrentPosition;
                // Rounds to five decimals, e.g. 31.2304567 becomes 31.23046. Setting Text runs the
                // clamping handler, and the OnPropertyChanged binding pushes the value into the
                // view model.
                txt_Latitude.Text =Math.Round( currentPosition.Lat, 5).ToString();
                txt_Longitude.Text = Math.Round(currentPosition.Lng,5).ToString();
            }
        }

        /// <summary>
        /// 经度值大于180或小于-180的处理，输入值保存小数点后五位
        /// </summary>        
        private void txt_Latitude_TextChanged(object sender, EventArgs e)
        {
            // This handler serves both the latitude and longitude boxes, so it works on the
            // sender's text and clamps latitude to -90..90 and longitude to -180..180.
            string strLatitude = (sender as TextBox).Text;
            // The sender is compared by reference to tell the two boxes apart.
            double limit = (sender == txt_Latitude) ? 90 : 180;
            double LatitudeValue = 0;
            if (double.TryParse(strLatitude, out LatitudeValue))
            {
                // Example: typing "95" into latitude gives 95 > 90, so the text becomes "90" with
                // the caret at index 1. Setting Text re-enters this handler, and 90 then passes
                // unchanged.
                if (LatitudeValue < -limit)
                {
                    LatitudeValue = -limit;
                    (sender as TextBox).Text = LatitudeValue.ToString();
                    (sender as TextBox).SelectionStart = strLatitude.Length - 1;
                }
                else if (LatitudeValue > limit)
                {
                    LatitudeValue = limit;
                    (sender as TextBox).Text = LatitudeValue.ToString();
                    (sender as TextBox).SelectionStart = strLatitude.Length - 1;
                }
                // Typing is capped by MaxLength 9, but longer text set from code is rounded, e.g.
                // 12.1234567 becomes 12.12346.
                if (LatitudeValue.ToString().Length > 9)
                {
                    LatitudeValue = Math.Round(LatitudeValue, 5);
                    (sender as TextBox).Text = LatitudeValue.ToString();
                    (sender as TextBox).SelectionStart = strLatitude.Length - 1;
                }
            }
            else
            {
                // Unparsable text loses its last character, e.g. "12a" becomes "12". A lone
                // leading "-" is kept so that a negative value can be started.
                if (!string.IsNullOrEmpty(strLatitude))
                {
                    // 唯一的‘-’是第一个字符时，不做截取
                    if (strLatitude.LastIndexOf('-') != 0)
                    {
                        (sender as TextBox).Text = strLatitude.Substring(0, strLatitude.Length - 1);
                        (sender as TextBox).SelectionStart = strLatitude.Length - 1;
                    }
                }
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every Dispose call, whatever the disposing flag is.
            UC_CareOneConfig_Closed();
            base.Dispose(disposing);
        }
    }
}
