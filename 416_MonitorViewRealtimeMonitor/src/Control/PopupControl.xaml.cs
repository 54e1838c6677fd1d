using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor.Control
{
    /// <summary>  
    /// PopupControl.xaml 的交互逻辑  
    /// </summary>  
    public partial class PopupControl : UserControl
    {
        public PopupControl()
        {
            // Loads the markup from PopupControl.xaml, which defines no child content.
            InitializeComponent();
            // UC_SendingCard casts the DataContext to PopupControlViewMode; nothing set it.
            DataContext = new PopupControlViewMode();
        }
    }
}
