using System.Windows;
using System.Windows.Controls;

namespace Monitor.Manager.BasicsControls
{
    /// <summary>
    /// UC_ScreenTab.xaml 的交互逻辑
    /// </summary>
    public partial class UC_ScreenTab : UserControl
    {
        /// <summary>
        /// No logic of its own; the layout comes from the XAML.
        /// </summary>
        public UC_ScreenTab()
        {
            InitializeComponent();
            // FramNavigationViewMode reads its UC_ScreenTabViewMode from the DataContext; nothing set it.
            DataContext = new UC_ScreenTabViewMode();
        }
    }
}
