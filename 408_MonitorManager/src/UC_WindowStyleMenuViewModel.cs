using Monitor.View.Configure;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using System.Windows;
using System.Windows.Input;

namespace Monitor.Manager
{
    /// <summary>
    /// View model of the main window's menu bar.
    /// </summary>
    public class UC_WindowStyleMenuViewModel : ViewModelBase
    {
        public delegate void SetCofigHandle();

        /// <summary>
        /// The monitoring settings were changed; the overview rebuilds its cards from the config.
        /// Raised when the settings window (413's ConfigureWindow) closes.
        /// </summary>
        public event SetCofigHandle SetCofigEvent;

        /// <summary>
        /// The menu's settings item.
        /// </summary>
        public ICommand SetCofigCommand
        {
            get { return new RelayCommand<object>(OnSetCofig); }
        }

        /// <summary>
        /// Opens the settings window over the main window and, once it is closed, tells the
        /// overview to take up the saved settings.
        /// </summary>
        private void OnSetCofig(object obj)
        {
            ConfigureWindow configureWindow = new ConfigureWindow();
            configureWindow.Owner = Application.Current.MainWindow;
            configureWindow.ShowDialog();
            SetCofigEvent?.Invoke();
        }
    }
}
