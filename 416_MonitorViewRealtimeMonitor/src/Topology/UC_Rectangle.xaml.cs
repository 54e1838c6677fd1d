/*
 * Turns clicks on a rectangle cell into one bubbling RectengClick routed event that tells
 * ancestors which sender, port and connect index was hit and what kind of click it was. A left
 * click on the rectangle produces a ScanBDClick that carries the cell's own size. A
 * ModelRectengClick that reaches this control from a module is caught and re-raised as a
 * SmartModelClick, which adds the module's serial numbers and initial size. Both paths read the
 * cell's indices from a UC_RectengleViewModel in DataContext, and neither raises anything if
 * DataContext holds another type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_Rectangle.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Rectangle : UserControl
    {
        /// <summary>
        /// The bubbling strategy lets any ancestor subscribe with AddHandler, and its handlers
        /// receive RectengClickRoutedEventArgs.
        /// </summary>
        public readonly static RoutedEvent RectengClickRoutedEvent = EventManager.RegisterRoutedEvent("RectengClick", RoutingStrategy.Bubble, typeof(EventHandler<RectengClickRoutedEventArgs>), typeof(UC_Rectangle));
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // Raises nothing unless DataContext is a UC_RectengleViewModel, because the indices
            // and size come from it.
            if (((DataContext as UC_RectengleViewModel)) != null)
            {
                UC_RectengleViewModel ucRectengleViewModel = DataContext as UC_RectengleViewModel;
                RectengClickRoutedEventArgs arg = new RectengClickRoutedEventArgs(RectengClickRoutedEvent, this);

                // No module was involved in this click, so ModelRectengInfo stays null and only
                // the cell size is sent.
                arg.RectengInfo = new RectengInfo()
                {
                    SenderIndex = ucRectengleViewModel.SenderIndex,
                    PortIndex = ucRectengleViewModel.PortIndex,
                    ConnectIndex = ucRectengleViewModel.ConnectIndex,
                    ClickType = RectengClickType.ScanBDClick,
                    ModelRectengInfo = null,
                    ScanBDInfo = new ScanBDClickInfo()
                    {
                        ScanBDHeight = ucRectengleViewModel.Height,
                        ScanBDWidth = ucRectengleViewModel.Width,
                    },
                };

                RaiseEvent(arg);
            }
        }

        public UC_Rectangle()
        {
            InitializeComponent();
            // The panel and the cache read the cell's UC_RectengleViewModel from the DataContext; nothing set it.
            DataContext = new UC_RectengleViewModel();
            // Handles ModelRectengClick events routed to this control; e.Handled is never set
            // here, so routing of the module event continues past it.
            AddHandler(UC_ModuleRect.ModelRectengClickRoutedEvent, new RoutedEventHandler(UC_ModuleRectClickRouted));
        }

        void UC_ModuleRectClickRouted(object sender, RoutedEventArgs e)
        {
            if ((e != null) && (e is ModuleRectClickRoutedEventArgs))
            {
                ModuleRectClickRoutedEventArgs arg = e as ModuleRectClickRoutedEventArgs;

                if (arg.UC_ModuleRectViewModel != null)
                {
                    // The (int) casts drop any fractional part, so an initial size of 32.7 would
                    // be sent as 32.
                    ModelRectengInfo modelRectengInfo = new ModelRectengInfo()
                    {
                        FlashSerialNumOnThisBus = arg.UC_ModuleRectViewModel.FlashSerialNumOnThisBus,
                        SerialNumOfThisBus = arg.UC_ModuleRectViewModel.SerialNumOfThisBus, 
                        ModelHeight = (int)arg.UC_ModuleRectViewModel.InitHeight,
                        ModelWidth = (int)arg.UC_ModuleRectViewModel.InitWidth,
                    };

                    if (this.DataContext is UC_RectengleViewModel)
                    {
                        UC_RectengleViewModel ucRectengleViewModel = this.DataContext as UC_RectengleViewModel;
                        RectengClickRoutedEventArgs routedArg = new RectengClickRoutedEventArgs(RectengClickRoutedEvent, this);

                        routedArg.RectengInfo = new RectengInfo() {
                            SenderIndex = ucRectengleViewModel.SenderIndex,
                            PortIndex = ucRectengleViewModel.PortIndex,
                            ConnectIndex = ucRectengleViewModel.ConnectIndex,
                            ClickType = RectengClickType.SmartModelClick, 
                            ModelRectengInfo = modelRectengInfo,
                            ScanBDInfo = new ScanBDClickInfo()
                            {
                                ScanBDHeight = ucRectengleViewModel.Height,
                                ScanBDWidth = ucRectengleViewModel.Width,
                            }, 
                        };

                        // Raised from this rectangle, so ancestors see the cell rather than the
                        // module as the source.
                        this.RaiseEvent(routedArg);
                    }
                }
            }
        }
    }
}
