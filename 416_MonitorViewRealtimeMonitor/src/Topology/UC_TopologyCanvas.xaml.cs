/*
 * Code-behind for a canvas user control that only calls InitializeComponent. It sets no fields,
 * handlers or DataContext, so any DataContext it has comes from its parent or its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using Monitor.BLL.Common;
using Monitor.View.RealtimeMonitor.Topology;
using Monitor.View.Utilities;
using Monitor.View.RealtimeMonitor.Control;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_TopologyCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class UC_TopologyCanvas : UserControl
    {
        public UC_TopologyCanvas()
        {
            InitializeComponent();
            
        }

    }
}
