using System.Windows.Controls;

namespace Monitor.View.Configure.UC_Config
{
    /// <summary>
    /// The configure window's page for AlarmThresholdPage; its DataContext is its UC_AlarmThresholdPageViewMode.
    /// (Written: the page's markup and code-behind were missing.)
    /// </summary>
    public partial class UC_AlarmThresholdPage : UserControl
    {
        public UC_AlarmThresholdPage()
        {
            InitializeComponent();
        }
    }
}
