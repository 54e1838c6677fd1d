/*
 * Code-behind for a cabinet view control: it keeps the ScreenAddress it was built for and raises
 * events when its close button is clicked and when the control is clicked.
 */
using System.Windows;
using Monitor.BLL.Common;

namespace Monitor.View.TotalStateControls.BasicsControls
{
    /// <summary>
    /// 箱体界面
    /// </summary>
    public partial class ScreenPart
    {
        public delegate void ScreenDetailHandle(ScreenAddress screenAddr);
        /// <summary>
        /// 关闭箱体界面事件
        /// </summary>
        public event System.EventHandler OnControlClosed;
        public event ScreenDetailHandle ScreenDetailEvent;
        public ScreenAddress _screenAddr;
        public ScreenPart(ScreenAddress screenAddr)
        {
            InitializeComponent();
            _screenAddr = screenAddr;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception thrown by an OnControlClosed subscriber is caught and dropped
                // here.
                OnControlClosed?.Invoke(this, e);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// DataContext must be a ScreenPartViewMode: any other object makes the cast throw, and a
        /// null DataContext throws NullReferenceException, before any handler runs.
        /// </summary>
        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //没有箱体是不跳转详细信息界面的
            if (((ScreenPartViewMode)this.DataContext).HaveScreen == Visibility.Visible)
                ScreenDetailEvent?.Invoke(_screenAddr);
        }
    }
}
