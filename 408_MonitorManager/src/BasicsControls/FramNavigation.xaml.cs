using System.Windows.Controls;

namespace Monitor.Manager.BasicsControls
{
    /// <summary>
    /// The main window's page frame: the overview or the detail of one screen.
    /// </summary>
    public partial class FramNavigation : UserControl
    {
        public FramNavigation()
        {
            InitializeComponent();
            // MainWindowViewMode reads its FramNavigationViewMode from the DataContext.
            DataContext = new FramNavigationViewMode();
        }
    }
}
