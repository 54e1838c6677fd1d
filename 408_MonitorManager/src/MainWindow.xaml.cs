/*
 * Keeps a single main window for the process. Instance creates and shows it on first use and can
 * restore it from minimized. OpenMainUI activates it and makes it topmost. A timer then clears
 * topmost about 300 ms later. On load, the window's maximum size is capped to the desktop work
 * area, and the view model's Loaded command runs.
 */
using System;
using System.Windows;

namespace Monitor.Manager
{
    /// <summary>
    /// MainWindow 的内容窗口
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The one shared window; Instance creates it once, and nothing here resets it.
        /// </summary>
        private static MainWindow _instance = null;
        private static object _lockInstance = new object();
        /// <summary>
        /// Set to true when the shared window is first created; nothing in this class sets it back.
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// A one-shot reset of Topmost, armed by EnableTopMost(true) and disarmed by
        /// EnableTopMost(false).
        /// </summary>
        private System.Threading.Timer _topmostTimer = null;

        /// <summary>
        /// MainWindow 的内容窗口构造函数
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            _topmostTimer = new System.Threading.Timer(ThreadSetTopMostCallback);
        }

        /// <summary>
        /// 单例模式获取MainWindow实例，防止重复打开窗口
        /// </summary>
        /// <param name="isOpen">不是新窗口不用强制弹起</param>
        /// <returns>MainWindow 实例</returns> 
        public static MainWindow Instance(bool isOpen)
        {
            // Double-checked locking: the outer test skips the lock once the window exists, and
            // the inner test stops two callers from both creating one.
            if (_instance == null)
            {
                lock (_lockInstance)
                {
                    if (_instance == null)
                    {
                        _instance = new MainWindow();
                        IsOpen = true;
                        _instance.Show();
                    }
                }
            }

            // Only when isOpen is true is a minimized window restored to Normal; otherwise its
            // state is left as it is.
            if (isOpen)
            {
                if (_instance.WindowState == WindowState.Minimized)
                {
                    _instance.WindowState = WindowState.Normal;
                }
            }

            return _instance;
        }

        /// <summary>
        /// 置顶强制弹出UI 窗口
        /// </summary>
        public static void OpenMainUI()
        {
            // Both calls return the same shared window, so it is activated and then made topmost.
            Instance(true).Activate();
            Instance(true).EnableTopMost(true);
        }

        /// <summary>
        /// 设置完后，置顶一会儿，防止显示在AccessDirect下方
        /// </summary>
        /// <param name="state"></param>
        private void ThreadSetTopMostCallback(object state)
        {
            // The timer calls back on a thread-pool thread, so the Topmost change is posted to the
            // window's dispatcher thread.
            Dispatcher.BeginInvoke(new Action(() => EnableTopMost(false)));
        }

        /// <summary>
        /// 取消置顶
        /// </summary>
        /// <param name="bEnable">true置顶 false取消置顶</param>
        public void EnableTopMost(bool bEnable)
        {
            if (_instance != null)
            {
                _instance.Topmost = bEnable;
                if (bEnable)
                {
                    // The first tick comes after 300 ms; that tick calls EnableTopMost(false),
                    // which stops the timer, so the 20-second period does not repeat in normal
                    // use.
                    _topmostTimer.Change(300, 20000);
                }
                else
                {
                    // Stops the timer so no later callback clears Topmost again.
                    _topmostTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// 加载工作区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //加载工作区时定义大小
            Rect rect = SystemParameters.WorkArea;//WorkArea为工作区
            // Caps the size at the work area, the screen minus areas such as the taskbar, so a
            // maximized window does not cover them.
            this.MaxWidth = rect.Width;
            this.MaxHeight = rect.Height;
            // The view model's Loaded command builds the page frame; the markup bound none.
            ((MainWindowViewMode)DataContext).Loaded.Execute(this);
        }
    }
}
