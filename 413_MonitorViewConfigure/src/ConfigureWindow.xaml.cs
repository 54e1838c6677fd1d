using System.Windows;
using System.Windows.Navigation;

namespace Monitor.View.Configure
{
    /// <summary>
    /// The monitoring settings window: the page buttons and the frame that shows the page named by
    /// its ConfigureWindowViewMode. (Written: the window's markup and code-behind were missing.)
    /// </summary>
    public partial class ConfigureWindow : Window
    {
        public ConfigureWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model's Loaded command lists the pages and shows the strategy page.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((ConfigureWindowViewMode)DataContext).Loaded.Execute(this);
        }

        /// <summary>
        /// Hands the page the frame has loaded to the view model, which gives it the device list.
        /// </summary>
        private void Frame_Navigated(object sender, NavigationEventArgs e)
        {
            ((ConfigureWindowViewMode)DataContext).FrameContent = e.Content;
        }
    }
}
