/*
 * This panel creates its own UC_TopologyPanleViewMode and forwards rectangle clicks from
 * UC_Rectangle elements to it. It keeps exactly one of four buttons styled as selected.
 * ClickButton lets other code select _ReceivingCard.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_TopologyPanle.xaml 的交互逻辑
    /// </summary>
    public partial class UC_TopologyPanle : UserControl
    {
        public UC_TopologyPanle()
        {
            InitializeComponent();
            // 408's UC_ScreenTabViewMode reads its UC_TopologyPanleViewMode from the DataContext; nothing set it.
            DataContext = new UC_TopologyPanleViewMode();
            
            // AddHandler on the panel itself catches the event as it routes through this element
            // from a UC_Rectangle inside it; the sender is then this panel.
            this.AddHandler(UC_Rectangle.RectengClickRoutedEvent, new RoutedEventHandler( RectengClickRouted));
        }

        private void RectengClickRouted(object sender, RoutedEventArgs e)
        {
            if (sender == null)
                return;
            if (e is RectengClickRoutedEventArgs)
            {
                RectengClickRoutedEventArgs args = e as RectengClickRoutedEventArgs;

                // A type check rather than a cast, so a replaced DataContext makes clicks silently
                // do nothing.
                if (this.DataContext is UC_TopologyPanleViewMode)
                    (this.DataContext as UC_TopologyPanleViewMode).RectengClick(args.RectengInfo);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // Matching is by Name: for example, clicking _Module gives it CornerButton_Selected
            // and resets the other three to CornerButton.
            List<Button> buttons = new List<Button>() { _Box, _ReceivingCard, _Module, _Network };
            buttons.ForEach(bt =>
            {
                if (bt.Name == btn.Name)
                {
                    bt.SetResourceReference(StyleProperty, "CornerButton_Selected");
                }
                else
                {
                    bt.SetResourceReference(StyleProperty, "CornerButton");
                }
            });


        }
        public void ClickButton()
        {
            // This calls the handler directly with null args, which Button_Click never reads; no
            // Click event fires, so only the styles change.
            Button_Click(_ReceivingCard, null);
        }
    }
}
