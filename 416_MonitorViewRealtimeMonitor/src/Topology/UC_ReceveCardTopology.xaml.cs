/*
 * Code-behind for a topology user control that only loads the layout declared in its XAML file.
 */
using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_ReceveCardTopology.xaml 的交互逻辑
    /// </summary>
    public partial class UC_ReceveCardTopology : UserControl
    {
        public UC_ReceveCardTopology()
        {
            InitializeComponent();
        }
    }
}
