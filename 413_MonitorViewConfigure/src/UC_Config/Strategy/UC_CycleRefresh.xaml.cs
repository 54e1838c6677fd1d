/*
 * Code-behind for a user control whose layout and bindings come wholly from its XAML; it adds no
 * logic.
 */
#region namespace

using System.Windows.Controls;

#endregion

namespace Monitor.View.Configure.UC_Config.Strategy
{
    /// <summary>
    /// UC_CycleRefresh.xaml 的交互逻辑
    /// </summary>
    public partial class UC_CycleRefresh : UserControl
    {
        public UC_CycleRefresh()
        {
            // Loads the markup's elements, so it must run before any of them are used.
            InitializeComponent();
        }
    }
}
