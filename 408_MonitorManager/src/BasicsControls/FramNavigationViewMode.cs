/*
 * Holds the two pages that the screen frame switches between and tracks which one is shown. The
 * constructor builds a main tab and a screen tab, takes each one's view model from its DataContext
 * and stores both pages in a dictionary keyed by NavigationType. The main view model's jump event
 * opens the screen page for an address, and the screen view model's back event returns to the main
 * page. FrameControl holds the page currently shown, and the frame starts on the main page.
 */
using Monitor.BLL.Common;
using Monitor.View.Utilities.ViewMode;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Monitor.Manager.BasicsControls
{
    /// <summary>
    /// 屏幕控件的视图模型
    /// </summary>
    public class FramNavigationViewMode : ViewModelBase
    {
        /// <summary>
        /// 屏幕地址
        /// </summary>
        private ScreenAddress _screenAddr;
        /// <summary>
        /// 当前Frame控件
        /// </summary>
        private object _curframeControl;
        /// <summary>
        /// 主页面的视图
        /// </summary>
        private UC_MainTabViewMode _mainViewMode;
        /// <summary>
        /// 屏幕页面的视图
        /// </summary>
        private UC_ScreenTabViewMode _screenViewMode;
        /// <summary>
        /// 跳转Frame控件集合
        /// </summary>
        Dictionary<NavigationType, UserControl> pageDic = new Dictionary<NavigationType, UserControl>();
        /// <summary>
        /// 当前Frame控件
        /// </summary>
        public object FrameControl
        {
            get { return _curframeControl; }
            set { SetProperty(ref _curframeControl, value); }
        }

        /// <summary>
        /// 主页面的视图
        /// </summary>
        public UC_MainTabViewMode MainViewMode
        {
            get { return _mainViewMode; }
            set { SetProperty(ref _mainViewMode, value); }
        }

        /// <summary>
        /// 屏幕页面的视图
        /// </summary>
        public UC_ScreenTabViewMode ScreenViewMode
        {
            get { return _screenViewMode; }
            set { SetProperty(ref _screenViewMode, value); }
        }

        /// <summary>
        /// 屏幕控件的视图模型构造函数
        /// </summary>
        public FramNavigationViewMode()
        {
            InitFramControl();
        }

        /// <summary>
        /// 初始化Frame控件
        /// </summary>
        private void InitFramControl()
        {
            //主界面
            UC_MainTab mainTab = new UC_MainTab();
            // The cast depends on UC_MainTab having set its DataContext to a UC_MainTabViewMode; a
            // different type throws InvalidCastException, and a null DataContext fails on the next
            // line.
            MainViewMode = (UC_MainTabViewMode)mainTab.DataContext;
            MainViewMode.JumpScreenDetailEvent += NavigationScreen;
            //屏幕画面
            UC_ScreenTab screenTab = new UC_ScreenTab();
            ScreenViewMode = (UC_ScreenTabViewMode)screenTab.DataContext;
            ScreenViewMode.JumpBackEvent += NavigationBack;


            //把帧控件保存起来
            pageDic.Add(NavigationType.MainPage, mainTab);
            // Dictionary.Add throws on a duplicate key, so this setup must run only once; the
            // constructor is its only caller.
            pageDic.Add(NavigationType.ScreenPage, screenTab);

            // This must come after both pages are in the dictionary, or the lookup in InitFram
            // throws KeyNotFoundException.
            InitFram(NavigationType.MainPage);
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        public void RefreshFrame()
        {
            // Only the main tab is refreshed after a configuration change; while the screen page
            // is shown, nothing happens.
            if (_curframeControl != null && _curframeControl is UC_MainTab)
                MainViewMode.RefreshUIByConfig();
        }

        /// <summary>
        /// 初始化Frame视图
        /// </summary>
        /// <param name="type">跳转视图类型</param>
        public void InitFram(NavigationType type)
        {
            // Only MainPage and ScreenPage are stored, so any other NavigationType throws
            // KeyNotFoundException.
            FrameControl = pageDic[type];
        }

        /// <summary>
        /// 跳转到屏幕视图
        /// </summary>
        /// <param name="screenAddr">屏幕地址</param>
        private void NavigationScreen(ScreenAddress screenAddr)
        {
            _screenAddr = screenAddr;
            // The frame shows the screen page first, and only then is it loaded with the chosen
            // address.
            InitFram(NavigationType.ScreenPage);
            ScreenViewMode.InitilizeControl(_screenAddr);
        }

        /// <summary>
        /// 退出到主视图
        /// </summary>
        private void NavigationBack()
        {
            // The screen tab instance and the last address stay in memory, so a later jump reuses
            // the same page.
            InitFram(NavigationType.MainPage);
        }
    }
}
