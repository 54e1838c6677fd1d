using System.Windows.Controls;

namespace Monitor.Manager.BasicsControls
{
    /// <summary>
    /// The overview page: the user's tabs and the cards of the selected one.
    /// </summary>
    public partial class UC_MainTab : UserControl
    {
        public UC_MainTab()
        {
            InitializeComponent();
            // FramNavigationViewMode reads its UC_MainTabViewMode from the DataContext.
            DataContext = new UC_MainTabViewMode();
        }
    }
}
