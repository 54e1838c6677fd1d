using System.Windows.Controls;

namespace Monitor.Manager
{
    /// <summary>
    /// The main window's menu bar.
    /// </summary>
    public partial class UC_WindowStyleMenu : UserControl
    {
        public UC_WindowStyleMenu()
        {
            InitializeComponent();
            // MainWindowViewMode reads its UC_WindowStyleMenuViewModel from the DataContext.
            DataContext = new UC_WindowStyleMenuViewModel();
        }
    }
}
