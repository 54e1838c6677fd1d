/*
 * Code-behind for a list control whose constructor only loads the XAML content, adding no behavior
 * or state of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_SendingCardList.xaml 的交互逻辑
    /// </summary>
    public partial class UC_SendingCardList : UserControl
    {
        public UC_SendingCardList()
        {
            InitializeComponent();
            
        }

    }
}
