/*
 * Routed event arguments that carry a RectengInfo payload along with the routed event and its
 * source.
 */
using System.Windows;


namespace Monitor.View.RealtimeMonitor.Topology
{
    public class RectengClickRoutedEventArgs : RoutedEventArgs
    {
        public RectengClickRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        public RectengInfo RectengInfo { get; set; }
    }
}
