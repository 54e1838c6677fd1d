using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Nova.Base.SplashToWPF
{
    /// <summary>
    /// The plain wait window that Splasher shows: a borderless box with the job's status text.
    /// </summary>
    public class WaitWindow : Window
    {
        private readonly TextBlock _statusText;

        public WaitWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            MinWidth = 240;
            Background = Brushes.White;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);
            _statusText = new TextBlock
            {
                Margin = new Thickness(24, 18, 24, 18),
                TextWrapping = TextWrapping.Wrap,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            Content = _statusText;
        }

        /// <summary>
        /// The text shown.
        /// </summary>
        public string Status
        {
            get { return _statusText.Text; }
            set { _statusText.Text = value; }
        }
    }
}
