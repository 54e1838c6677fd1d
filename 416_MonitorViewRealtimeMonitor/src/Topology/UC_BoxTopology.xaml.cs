/*
 * Code-behind for a user control that does nothing beyond loading its XAML content in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_BoxTopology.xaml 的交互逻辑
    /// </summary>
    public partial class UC_BoxTopology : UserControl
    {
        public UC_BoxTopology()
        {
            InitializeComponent();
        }
    }
}
