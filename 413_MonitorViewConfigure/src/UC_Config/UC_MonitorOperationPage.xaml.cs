#region namespace

using System.Windows;
using System.Windows.Controls;
using Monitor.View.Configure.UC_Config.Common;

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

        /// <summary>
        /// A rule type chosen in an open row resets that row's limits through its
        /// SelectedChangedCommand; the first selection, made as the row is shown, changes nothing.
        /// </summary>
        private void StrategyType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.RemovedItems.Count > 0)
            {
                ((OperationMode)((FrameworkElement)sender).DataContext).SelectedChangedCommand.Execute(null);
            }
        }
    }
}
