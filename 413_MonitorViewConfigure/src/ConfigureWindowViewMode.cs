/*
 * Hosts the configuration window's page switching. Once the Loaded command has run, CofingCommand
 * maps a command name to a page URI and publishes it through ConfigControlUrl. When a page object
 * is then assigned to FrameContent, the current screen list is fetched and handed to that page's
 * data context. For the hardware, alarm-threshold, monitor-operation and point-detect pages, the
 * screen selector is also filled and a screen selected. The last data context passed through
 * SetScreenList is kept, so that a screen-read-complete event from the database manager service
 * can ask it to reload its screen info.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.DataConvert;
using Monitor.View.Dialog;
using Monitor.View.Mode;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using Monitor.View.DataConvert.Config;
using Monitor.View.Configure.UC_Config;
using Monitor.BLL.Service.MonitorDB;
using Monitor.View.Configure.UC_Config.Common;

namespace Monitor.View.Configure
{
    public class ConfigureWindowViewMode : ViewModelBase
    {
        #region 变量
        /// <summary>
        /// Maps a page key to a relative pack URI. Only InitControl fills it, so a lookup before
        /// the Loaded command throws KeyNotFoundException, and a second Loaded throws on the
        /// duplicate Add.
        /// </summary>
        private Dictionary<string, Uri> allConfigureViews = new Dictionary<string, Uri>();
        /// <summary>
        /// 配置界面的UserControl显示的URL
        /// </summary>
        private string _configControlUrl;
      
        /// <summary>
        /// 加解锁
        /// </summary>
        private Object _screenLockObj = new object();

        /// <summary>
        /// Data context of the last page that went through SetScreenList, and null until such a
        /// page is shown. A strategy page never sets it, so after switching to strategy it still
        /// refers to the previous page's model.
        /// </summary>
        private UIScreenModel _uiScreenModel = null;

        /// <summary>
        /// 接收站点变化事件
        /// </summary>
        IMonitorDBManagerService monitorDBManagerService = ScreenCollectInfo.GetManagerService();
        object _frameContent;
        public object FrameContent
        {
            get { return _frameContent; }
            set 
            {
                SetProperty(ref _frameContent, value, "FrameContent");
                // The screen list is fetched on every assignment, including null, before the type
                // checks below decide how to hand it over.
                var allScreenInfo = LoadInfo();
                //策略设计Command
                if (value != null && value is UC_Config.UC_StrategyPage)
                {
                    ((UC_StrategyPageViewMode)((UserControl)value).DataContext).ScreenAddrList = allScreenInfo;
                    // The strategy page gets the list even when it is empty, but its UpdateUI is
                    // only called when there is at least one screen.
                    if (allScreenInfo != null && allScreenInfo.Count > 0)
                        ((UC_StrategyPageViewMode)((UserControl)value).DataContext).UpdateUI();
                }
                //硬件配置Command
                if (value != null && value is UC_Config.UC_HardwarePage)
                {
                    // The selector is filled and a screen selected before the page model receives
                    // the list through ScreenAddrList.
                    SetScreenList(value, allScreenInfo);
                    ((UC_HardwarePageViewMode)((UserControl)value).DataContext).ScreenAddrList = allScreenInfo;
                }
                //报警阈值命令
                else if (value != null && value is UC_Config.UC_AlarmThresholdPage)
                {
                    SetScreenList(value, allScreenInfo);
                    ((UC_AlarmThresholdPageViewMode)((UserControl)value).DataContext).ScreenAddrList = allScreenInfo;
                }
                //监控操作命令
                else if (value != null && value is UC_Config.UC_MonitorOperationPage)
                {
                    // These two pages only get the selector filled; their data context is used
                    // only as a UIScreenModel.
                    SetScreenList(value, allScreenInfo);
                }
                //点检设备设置命令
                else if (value != null && value is UC_Config.UC_PointDetectPage)
                {
                    SetScreenList(value, allScreenInfo);
                }
            }
        }
        /// <summary>
        /// 设置设备列表(与统计页面，系统管理都有用共同)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sceenList"></param>
        private void SetScreenList(object value, List<ScreenInfo> sceenList)
        {
            // The cast to UIScreenModel throws for any page whose data context is not one. The
            // context is remembered so the reload event can reach it.
            _uiScreenModel = ((UIScreenModel)((UserControl)value).DataContext);
            ((UIScreenModel)((UserControl)value).DataContext).ScreenSummaryViewMode.ScreenCombox = sceenList;
            ((UIScreenModel)((UserControl)value).DataContext).ScreenSummaryViewMode.SetSelectScreen();
        }
        #endregion
      
        #region 构造函数
        public ConfigureWindowViewMode()
        { }
        #endregion

        #region 属性
        /// <summary>
        /// 配置界面的UserControl显示的URL
        /// </summary>
        public string ConfigControlUrl
        {
            get { return _configControlUrl; }
            set { SetProperty(ref _configControlUrl, value, "ConfigControlUrl"); }
        }
      
        #endregion

        #region Command
        private ICommand _cofingCommand = null;
        /// <summary>
        /// 配置页面切换命令
        /// </summary>
        public ICommand CofingCommand
        {
            // Created on first access and always executable. The parameter is the command name
            // string matched in CofingSetting.
            get { return _cofingCommand ?? (_cofingCommand = new RelayCommand<Object>(CofingSetting, (arg) => true)); }
        }

        /// <summary>
        /// 执行CofingSetting命令
        /// </summary>
        /// <param name="obj">运行CofingSetting的参数</param>
        public void CofingSetting(Object obj)
        {
            // A parameter that matches no case leaves the current URL unchanged, and ToString on a
            // null parameter throws.
            switch (obj.ToString())
            {
                case "StrategyCommand":
                    ConfigControlUrl = allConfigureViews["StrategyPage"].ToString();
                    break;
                case "HardwareCommand":
                    ConfigControlUrl = allConfigureViews["HardwarePage"].ToString();
                    break;
                case "AlarmThresholdCommand":
                    ConfigControlUrl = allConfigureViews["AlarmThresholdPage"].ToString();
                    break;
                case "MonitorOperationCommand":
                    ConfigControlUrl = allConfigureViews["MonitorOperationPage"].ToString();
                    break;
                case "PointDetectCommand":
                    ConfigControlUrl = allConfigureViews["PointDetectPage"].ToString();
                    break;
            }
        }
        private ICommand _loaded = null;
        /// <summary>
        /// 打开窗口的加载命令
        /// </summary>
        public ICommand Loaded
        {
            // Each run calls InitControl and then InitEvent. A second run throws in InitControl,
            // because Dictionary.Add rejects an existing key.
            get { return _loaded ?? (_loaded = new RelayCommand<Object>(OnLoaded, (arg) => true)); }
        }

        /// <summary>
        /// 执行OnLoaded命令
        /// </summary>
        /// <param name="obj">运行OnLoaded需要参数</param>
        public void OnLoaded(Object obj)
        {
            InitControl();
            InitEvent();
          
        }

        /// <summary>
        /// 初始化Control
        /// </summary>
        private void InitControl()
        {
            allConfigureViews.Add("StrategyPage", new Uri("/Monitor.View.Configure;component/UC_Config/UC_StrategyPage.xaml", UriKind.Relative));
            allConfigureViews.Add("HardwarePage", new Uri("/Monitor.View.Configure;component/UC_Config/UC_HardwarePage.xaml", UriKind.Relative));
            allConfigureViews.Add("AlarmThresholdPage", new Uri("/Monitor.View.Configure;component/UC_Config/UC_AlarmThresholdPage.xaml", UriKind.Relative));
            allConfigureViews.Add("MonitorOperationPage", new Uri("/Monitor.View.Configure;component/UC_Config/UC_MonitorOperationPage.xaml", UriKind.Relative));
            allConfigureViews.Add("PointDetectPage", new Uri("/Monitor.View.Configure;component/UC_Config/UC_PointDetectPage.xaml", UriKind.Relative));

            // The strategy page is the default page after loading.
            ConfigControlUrl = allConfigureViews["StrategyPage"].ToString();
        }

        /// <summary>
        /// 模块信息载入
        /// </summary>
        private List<ScreenInfo> LoadInfo()
        {
            // Fetched fresh on every call; this class caches no copy.
            return ScreenCollectInfo.GetAllScreenInfo();
        }

        private void InitEvent()
        {
            //监听站点有变化事件
            WeakEventManager<IMonitorDBManagerService, MonitorDBScreenReadComplateEventArgs>.RemoveHandler(monitorDBManagerService, "OnSystemScreenReadComplate", SystemScreenChangeComplete);
            // Removing first keeps a single subscription if InitEvent runs again. The weak event
            // manager does not keep this view model alive through the service's event.
            WeakEventManager<IMonitorDBManagerService, MonitorDBScreenReadComplateEventArgs>.AddHandler(monitorDBManagerService, "OnSystemScreenReadComplate", SystemScreenChangeComplete);
        }

        /// <summary>
        /// 系统设置点重新加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemScreenChangeComplete(object sender, MonitorDBScreenReadComplateEventArgs e)
        {
            // The event is ignored until a page has gone through SetScreenList.
            if (_uiScreenModel != null)
            {
                _uiScreenModel.GetScreenInfo();
            }
        }

        #endregion
    }
}
