#region namespace

using System.Windows.Controls;

#endregion

namespace Monitor.View.Configure.UC_Config
{
    /// <summary>
    /// UC_MonitorOperationPage.xaml 的交互逻辑
    /// </summary>
    public partial class UC_MonitorOperationPage : UserControl
    {
        public UC_MonitorOperationPage()
        {
            // Loads the markup; code touching named controls must come after this.
            InitializeComponent();
        }
    }
}
