/*
 * Code-behind for a topology user control whose content and bindings come entirely from its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_MonitorCardTopology.xaml 的交互逻辑
    /// </summary>
    public partial class UC_MonitorCardTopology : UserControl
    {
        public UC_MonitorCardTopology()
        {
            InitializeComponent();
        }
    }
}
