/*
 * Code-behind for a user control that only loads its XAML layout and adds no behaviour.
 */
using System.Windows.Controls;
namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_BoxContext.xaml 的交互逻辑
    /// </summary>
    public partial class UC_BoxContext :UserControl
    {
        public UC_BoxContext()
        {
            InitializeComponent();
        }
    }
}
