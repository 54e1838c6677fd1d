/*
 * Backs a screen panel showing a master send-card bar, an optional redundant send-card bar and a
 * scan-board bar. Each bar is a child control whose DataContext is cast to its own view model and
 * driven from here. UpdateSurvey (from a screen address) or UpdateScreenSurvey (from a
 * SystemScreenInfo) sets the address and title, fetches the screen's equipment through
 * ScreenCollectInfo and rebuilds the bars. The redundant bar is created only when redundant card
 * data exists and is set to null otherwise, with Send1Visibility following it. UpdataAlarmData
 * then pushes monitoring data into the same bars, relying on an earlier survey call to have
 * decided whether the redundant bar exists.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;
using System.Windows;

namespace Monitor.View.TotalStateControls.BasicsControls
{
    /// <summary>
    /// 屏幕投片界面view 页面赋值处理类
    /// </summary>
    public class ScreenPartViewMode : ViewModelBase
    {
        #region 变量申明
        /// <summary>
        /// Prefix joined in front of config.ScreenTitle to form TitleText in both survey methods;
        /// nothing in this class changes it.
        /// </summary>
        private string titleStr = "";               //部件显示头名称
        /// <summary>
        /// Created eagerly, unlike the send-card bars, because both survey methods and
        /// UpdataAlarmData read its DataContext without a null check.
        /// </summary>
        private ScanBoardStatusBar _scanBoardStatusBarInfo = new ScanBoardStatusBar();
        /// <summary>
        /// Master send-card bar; the constructor creates it, and the survey methods recreate it if
        /// it has become null.
        /// </summary>
        private SendCardStatusBar _sendCardStatusBar1;
        /// <summary>
        /// Redundant send-card bar; null whenever the last survey found no redundant card data,
        /// which is what UpdataAlarmData checks before updating it.
        /// </summary>
        private SendCardStatusBar _sendCardStatusBar2;
        private SendCardStatusBar _sendCardStatusBar3;
        private SendCardStatusBar _sendCardStatusBar4;
        private Visibility _send1Visibility = Visibility.Collapsed;
        private Visibility _send2Visibility = Visibility.Collapsed;
        private Visibility _send3Visibility = Visibility.Collapsed;
        /// <summary>
        /// Starts Visible with _haveNoScreen Collapsed, matching the opposite pairing that the
        /// HaveScreen setter keeps.
        /// </summary>
        private Visibility _haveScreen = Visibility.Visible;
        private Visibility _haveNoScreen = Visibility.Collapsed;
        private string _titleText;
        #endregion

        #region 属性
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress ScreenAddress { get; set; }

        /// <summary>
        /// 发送卡部件1
        /// </summary>
        public SendCardStatusBar SendCardStatusBar1
        {
            get { return _sendCardStatusBar1; }
            set { SetProperty(ref _sendCardStatusBar1, value); }
        }

        /// <summary>
        /// 发送卡部件2
        /// </summary>
        public SendCardStatusBar SendCardStatusBar2
        {
            get { return _sendCardStatusBar2; }
            set { SetProperty(ref _sendCardStatusBar2, value); }
        }

        /// <summary>
        /// 发送卡部件3
        /// </summary>
        public SendCardStatusBar SendCardStatusBar3
        {
            get { return _sendCardStatusBar3; }
            set { SetProperty(ref _sendCardStatusBar3, value); }
        }

        /// <summary>
        /// 发送卡部件4
        /// </summary>
        public SendCardStatusBar SendCardStatusBar4
        {
            get { return _sendCardStatusBar4; }
            set { SetProperty(ref _sendCardStatusBar4, value); }
        }

        /// <summary>
        /// 扫描板对象部件
        /// </summary>
        public ScanBoardStatusBar ScanBoardStatusBarInfo
        {
            get { return _scanBoardStatusBarInfo; }
            set { SetProperty(ref _scanBoardStatusBarInfo, value); }
        }

        /// <summary>
        /// 发送卡部件1 可视化配置
        /// </summary>
        public Visibility Send1Visibility
        {
            get { return _send1Visibility; }
            set { SetProperty(ref _send1Visibility, value); }
        }

        /// <summary>
        /// 发送卡部件2 可视化配置
        /// </summary>
        public Visibility Send2Visibility
        {
            get { return _send2Visibility; }
            set { SetProperty(ref _send2Visibility, value); }
        }

        /// <summary>
        /// 发送卡部件3 可视化配置
        /// </summary>
        public Visibility Send3Visibility
        {
            get { return _send3Visibility; }
            set { SetProperty(ref _send3Visibility, value); }
        }

        /// <summary>
        /// 当前部件的显示文字
        /// </summary>
        public string TitleText
        {
            get { return _titleText; }
            set
            {
                SetProperty(ref _titleText, value);
            }
        }
        /// <summary>
        /// 界面是否启用显示，便于隐藏不需要显示的控件
        /// </summary>
        public Visibility HaveScreen
        {
            get { return _haveScreen; }
            set
            {
                //这里对HaveNoScreen属性赋值
                SetProperty(ref _haveScreen, value);
                // Any value other than Visible, including Hidden, shows the no-screen content;
                // setting HaveNoScreen directly does not update HaveScreen in return.
                if (value == Visibility.Visible)
                    HaveNoScreen = Visibility.Collapsed;
                else
                    HaveNoScreen = Visibility.Visible;
            }
        }
        /// <summary>
        /// 界面是否未配置屏体，便于显示添加屏体显示按钮
        /// </summary>
        public Visibility HaveNoScreen
        {
            get { return _haveNoScreen; }
            set { SetProperty(ref _haveNoScreen, value); }
        }


        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenPartViewMode()
        {
            // Guarantees SendCardStatusBar1 exists before UpdataAlarmData, which dereferences it
            // unchecked, can run.
            LoadParts();//加载默认的内容
        }
        /// <summary>
        /// 装配全系统部件
        /// </summary>
        private void LoadParts()
        {
            SendCardStatusBar1 = new SendCardStatusBar();
        }
        /// <summary>
        /// 更新屏体地址，重载赋值数据
        /// </summary>
        /// <param name="address">屏体地址信息</param>
        /// <param name="config">配置文件</param>
        public void UpdateSurvey(ScreenAddress address, MonitorConfig config)
        {
            // Address and title are set before the equipment lookup so the panel shows them even
            // when the lookup yields null and the method returns early.
            ScreenAddress = address;
            TitleText = titleStr + config.ScreenTitle;
            var verify = ScreenCollectInfo.GetScreenEquipment(address);
            // A null result leaves every bar exactly as the previous survey left it.
            if (verify == null)
                return;
            ScreenAddress = address;
            TitleText = titleStr + config.ScreenTitle;
            #region 装载屏体监控对象
            #region 发送卡告警实例
            // Recreates the master bar if it was set to null, so the cast below has a control to
            // read from.
            if (SendCardStatusBar1 == null)
                SendCardStatusBar1 = new SendCardStatusBar();
            // The explicit cast throws InvalidCastException if the bar's DataContext is any other
            // type, and a null DataContext fails at the next call.
            var tempSctype1 = (SendCardStatusBarViewMode)this.SendCardStatusBar1.DataContext;  //获取其中一个发送卡实例
            // With master data, icons appear only for enabled categories whose alarm level is
            // listed in config.AlarmLevel, and the tip text is refreshed; without it, config flags
            // alone decide and the old tip text stays.
            if (verify?.MasterSendCardInfo != null)
            {
                tempSctype1.SetSenCardVisbile(verify.MasterSendCardInfo, config); //设置初始可视化 
                tempSctype1.UpdateSCPart(verify.MasterSendCardInfo);//全更新实例信息
            }
            else
            {
                tempSctype1.SetSendCardVisbile(config);
            }
            // Redundant data creates or reuses the second bar and reveals it through
            // Send1Visibility; without it the bar is dropped to null so UpdataAlarmData skips it.
            if (verify?.ReduSendCardInfo != null)
            {
                if (SendCardStatusBar2 == null)
                    SendCardStatusBar2 = new SendCardStatusBar();
                tempSctype1 = (SendCardStatusBarViewMode)this.SendCardStatusBar2.DataContext;  //获取其中一个发送卡实例
                tempSctype1.SetSenCardVisbile(verify.ReduSendCardInfo, config); //设置初始可视化 
                tempSctype1.UpdateSCPart(verify.ReduSendCardInfo);//全更新实例信息              
                Send1Visibility = Visibility.Visible;
            }
            else
            {
                SendCardStatusBar2 = null;
                Send1Visibility = Visibility.Collapsed;
            }

            #endregion
            #region 扫描板实例
            var tempSdrtype1 = (ScanBoardStatusBarViewMode)this.ScanBoardStatusBarInfo.DataContext;
            // Scan-board icons follow the same split: alarm-filtered when scan-board data exists,
            // config flags only otherwise.
            if (verify?.scanBoardInfo != null)
            {
                tempSdrtype1.SetScanBoardVisbile(verify.scanBoardInfo, config);
            }
            else
            {
                tempSdrtype1.SetScanBoardVisbile(config);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Same rebuild as UpdateSurvey but from a SystemScreenInfo: send-card icons are set from
        /// config flags alone rather than alarm levels, and the scan-board bar also receives the
        /// topology count.
        /// </summary>
        public void UpdateScreenSurvey(SystemScreenInfo sysScreenInfo, MonitorConfig config)
        {
            ScreenAddress = sysScreenInfo.Address;
            TitleText = titleStr + config.ScreenTitle;
            var verify = ScreenCollectInfo.GetScreenScreenEqu(sysScreenInfo);
            if (verify == null)
                return;

            #region 装载屏体监控对象

            #region 发送卡告警实例
            if (SendCardStatusBar1 == null)
                SendCardStatusBar1 = new SendCardStatusBar();
            var tempSctype1 = (SendCardStatusBarViewMode)this.SendCardStatusBar1.DataContext;  //获取其中一个发送卡实例
            // UpdateSCPart ignores a null MasterSendCardInfo, so the previous tip text remains in
            // that case.
            tempSctype1.UpdateSCPart(verify.MasterSendCardInfo);//全更新实例信息
            tempSctype1.SetSendCardVisbile(config);
            if (verify.ReduSendCardInfo != null)
            {
                if (SendCardStatusBar2 == null)
                    SendCardStatusBar2 = new SendCardStatusBar();
                Send1Visibility = Visibility.Visible;
                var ttempSctype1 = (SendCardStatusBarViewMode)this.SendCardStatusBar2.DataContext;  //获取其中一个发送卡实例             
                ttempSctype1.UpdateSCPart(verify.ReduSendCardInfo);//全更新实例信息
                ttempSctype1.SetSendCardVisbile(config);
            }
            else
            {
                SendCardStatusBar2 = null;
                Send1Visibility = Visibility.Collapsed;
            }
            #endregion
            #region 扫描板实例
            var tempSdrtype1 = (ScanBoardStatusBarViewMode)this.ScanBoardStatusBarInfo.DataContext;
            tempSdrtype1.SetScanBoardVisbile(config);
            // The null-conditional makes the comparison false when Topologys is null; an empty
            // list also skips the call, so the earlier count stays displayed.
            if (sysScreenInfo.Topologys?.Count > 0)
            {
                tempSdrtype1.UpdataScanBoadCount(sysScreenInfo.Topologys.Count);
            }
            #endregion
            #endregion
        }
        /// <summary>
        /// 更新屏体面板业务数据值
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="config"></param>
        public void UpdataAlarmData(ScreenMonitorData monitor, MonitorConfig config)
        {
            #region 装载发送卡监控对象
            #region 发送卡告警实例
            // Dereferences SendCardStatusBar1 unchecked, so the constructor or a survey call must
            // have created it.
            var tempSctype1 = (SendCardStatusBarViewMode)this.SendCardStatusBar1.DataContext;  //获取其中一个发送卡实例
            // If this lookup yields null, UpdateSendCardStatus returns at once and the master bar
            // keeps its current images and visibilities.
            var tempSCtype1 = ScreenCollectInfo.GetSingleScreenSenderInfo(
                monitor.SenderMointors, SendCardType.SenCardMaster);
            tempSctype1.UpdateSendCardStatus(tempSCtype1, config);
            // Only refreshed when the last survey found redundant card data; otherwise the bar is
            // null and redundant monitor entries are not looked up at all.
            if (SendCardStatusBar2 != null)
            {
                tempSctype1 = (SendCardStatusBarViewMode)this.SendCardStatusBar2.DataContext;  //获取其中一个发送卡实例
                tempSCtype1 = ScreenCollectInfo.GetSingleScreenSenderInfo(
                    monitor.SenderMointors, SendCardType.SendCardRedu);
                tempSctype1.UpdateSendCardStatus(tempSCtype1, config);
            }
            #region 扫描板实例
            var tempSdrtype1 = (ScanBoardStatusBarViewMode)this.ScanBoardStatusBarInfo.DataContext;
            // The scan-board bar receives the single-screen summary built from all scan-board
            // monitor entries, together with the config for its own filtering.
            tempSdrtype1.UpdateScanBoardStatus(ScreenCollectInfo.GetSingleScreenScanBoardInfo(
                monitor.ScanBDMonitors), config);
            #endregion
            #endregion
            #endregion
        }
    }
}
