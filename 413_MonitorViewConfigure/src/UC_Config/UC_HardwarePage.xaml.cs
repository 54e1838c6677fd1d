using System.Windows.Controls;

namespace Monitor.View.Configure.UC_Config
{
    /// <summary>
    /// The configure window's page for HardwarePage; its DataContext is its UC_HardwarePageViewMode.
    /// (Written: the page's markup and code-behind were missing.)
    /// </summary>
    public partial class UC_HardwarePage : UserControl
    {
        public UC_HardwarePage()
        {
            InitializeComponent();
        }
    }
}
