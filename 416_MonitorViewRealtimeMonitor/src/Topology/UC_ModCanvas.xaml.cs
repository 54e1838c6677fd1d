/*
 * Code-behind for a user control whose constructor only loads its XAML layout, with no further
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_ModCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class UC_ModCanvas : UserControl
    {
        public UC_ModCanvas()
        {
            InitializeComponent();
        }

    }
}
