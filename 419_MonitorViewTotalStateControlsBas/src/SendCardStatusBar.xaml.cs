using System.Windows.Controls;

namespace Monitor.View.TotalStateControls.BasicsControls
{
    /// <summary>
    /// SendCardStatusBar.xaml 的交互逻辑
    /// </summary>
    public partial class SendCardStatusBar : UserControl
    {
        public SendCardStatusBar()
        {
            // Loads the XAML layout; it must run before any child element is used.
            this.InitializeComponent();
            // ScreenPartViewMode reads its SendCardStatusBarViewMode from the DataContext; nothing set it.
            this.DataContext = new SendCardStatusBarViewMode();
        }
    }
}
