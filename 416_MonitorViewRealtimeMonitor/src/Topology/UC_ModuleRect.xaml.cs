/*
 * A clickable module tile that gives itself a fresh view model at construction and, on a left
 * click, bubbles a routed event carrying that view model up the visual tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.View.RealtimeMonitor.Topology
{
    public partial class UC_ModuleRect : UserControl
    {
        public UC_ModuleRect()
        {
            InitializeComponent();
            // The panel reads the module's UC_ModuleRectViewModel from the DataContext; nothing set it.
            DataContext = new UC_ModuleRectViewModel();
        }


        /// <summary>
        /// Bubble routing lets an ancestor such as a containing canvas handle clicks from every
        /// tile with one handler registered against this shared static field.
        /// </summary>
        public static readonly RoutedEvent ModelRectengClickRoutedEvent = EventManager.RegisterRoutedEvent("ModelRectengClick", RoutingStrategy.Bubble, typeof(EventHandler<ModuleRectClickRoutedEventArgs>), typeof(UC_Rectangle));


        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The event is raised only while the DataContext is a UC_ModuleRectViewModel; if a
            // binding later replaces it with another type or null, clicks raise nothing.
            if (this.DataContext is UC_ModuleRectViewModel)
            {
                UC_ModuleRectViewModel module = (this.DataContext as UC_ModuleRectViewModel);
                // Handlers learn which module was clicked from the attached view model, without
                // having to inspect the source control.
                ModuleRectClickRoutedEventArgs args = new ModuleRectClickRoutedEventArgs(ModelRectengClickRoutedEvent, this);
                args.UC_ModuleRectViewModel = module;
                this.RaiseEvent(args);
            }
        }
    }
}
