/*
 * Code-behind for a user control whose constructor only builds the XAML-defined visual tree,
 * adding no behaviour.
 */
using System.Windows;
using System.Windows.Controls;
namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_ModelTopology.xaml 的交互逻辑
    /// </summary>
    public partial class UC_ModelTopology : UserControl
    {
        public UC_ModelTopology()
        {
            InitializeComponent();

        }
    }
}
