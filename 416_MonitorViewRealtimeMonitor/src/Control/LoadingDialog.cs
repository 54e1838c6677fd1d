/*
 * A window that stays above other windows and shows a fixed loading message.
 */
using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Control
{
    /// <summary>
    /// LoadingDialog.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingDialog : Window
    {
        public LoadingDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the message element from the XAML.
            this.message.Text = "Loading...";
            this.Topmost = true;
        }
    }
}
