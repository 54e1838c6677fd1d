/*
 * Code-behind for a topology user control; all of its content is defined in the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_NetworkTopology.xaml 的交互逻辑
    /// </summary>
    public partial class UC_NetworkTopology : UserControl
    {
        public UC_NetworkTopology()
        {
            InitializeComponent();
        }
    }
}
