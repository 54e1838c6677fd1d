using System.Windows;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// Carries the clicked module rectangle's view model to the handlers of a routed event.
    /// </summary>
    public class ModuleRectClickRoutedEventArgs : RoutedEventArgs
    {
        public ModuleRectClickRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        public UC_ModuleRectViewModel UC_ModuleRectViewModel { get; set; }
    }
}
