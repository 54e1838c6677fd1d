/*
 * Code-behind for a control defined wholly by its XAML; the constructor only loads that markup.
 */
#region namespace

using System.Windows.Controls;

#endregion

namespace Monitor.View.Configure.UC_Config
{
    /// <summary>
    /// UC_StrategyPage.xaml 的交互逻辑
    /// </summary>
    public partial class UC_StrategyPage : UserControl
    {
        public UC_StrategyPage()
        {
            // Loads the markup's elements, so it must run before any of them are used.
            InitializeComponent();
        }
    }
}
