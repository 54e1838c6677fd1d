/*
 * Supplies the main window's two regions: a title-bar style menu, made in the constructor, and the
 * frame navigation control, made when the window loads. The menu's configuration event is routed
 * to the frame view model's RefreshFrame. Until Loaded has run, that view model is null, and the
 * event does nothing.
 */
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.Manager
{
    /// <summary>
    /// MainWindow的视图模型
    /// </summary>
    public class MainWindowViewMode : ViewModelBase
    {
        /// <summary>
        /// 设置传递的控件可以在上一层进行托动
        /// </summary>
        private UserControl _windowStyleMenu;
        /// <summary>
        /// 扫屏控件显示
        /// </summary>
        private UserControl _framNavigationInfo;
        /// <summary>
        /// Backing field for FramNavigationViewMode; it stays null until OnLoaded builds the
        /// navigation control.
        /// </summary>
        public Monitor.Manager.BasicsControls.FramNavigationViewMode _framNavigationViewMode = null;

        /// <summary>
        /// 设置传递的控件可以在上一层进行托动
        /// </summary>
        public UserControl WindowStyleMenu
        {
            get { return _windowStyleMenu; }
            set { SetProperty(ref _windowStyleMenu, value); }
        }

        /// <summary>
        /// 扫屏控件显示
        /// </summary>
        public UserControl FramNavigationInfo
        {
            get { return _framNavigationInfo; }
            set { SetProperty(ref _framNavigationInfo, value); }
        }

        /// <summary>
        /// 扫屏控件视图模型
        /// </summary>
        public Monitor.Manager.BasicsControls.FramNavigationViewMode FramNavigationViewMode
        {
            get { return _framNavigationViewMode; }
            set { SetProperty(ref _framNavigationViewMode, value); }
        }

        /// <summary>
        /// MainWindow的视图模型构造函数
        /// </summary>
        public MainWindowViewMode()
        {
            WindowStyleMenu = new UC_WindowStyleMenu();
            UC_WindowStyleMenuViewModel windowStyleMenuVM = (UC_WindowStyleMenuViewModel)WindowStyleMenu.DataContext;
            // When the menu raises its configuration event, UpdataUI asks the frame to refresh its
            // main page.
            windowStyleMenuVM.SetCofigEvent += UpdataUI;
        }

        /// <summary>
        /// 更新UI界面
        /// </summary>
        private void UpdataUI()
        {
            // Guards against a configuration event that arrives before OnLoaded has made the frame
            // view model.
            if (FramNavigationViewMode != null)
                FramNavigationViewMode.RefreshFrame();
        }

        /// <summary>
        /// 加载
        /// </summary>
        public ICommand Loaded
        {
            // Each read returns a new command that can always execute and runs OnLoaded.
            get { return new RelayCommand<object>(OnLoaded, arg => true); }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="obj">加载参数</param>
        public void OnLoaded(object obj)
        {
            // Later Loaded events, such as after the window is reloaded, keep the existing control
            // instead of building a new one.
            if (FramNavigationInfo == null)
            {
                //扫屏控件显示
                FramNavigationInfo = new Monitor.Manager.BasicsControls.FramNavigation();
                // The view model is taken from the control's own DataContext, so configuration
                // refreshes reach the instance the control is bound to.
                FramNavigationViewMode = (Monitor.Manager.BasicsControls.FramNavigationViewMode)FramNavigationInfo.DataContext;
            }
        }
    }
}
