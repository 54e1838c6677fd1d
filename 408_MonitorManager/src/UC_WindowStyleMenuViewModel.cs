using Monitor.View.Utilities.ViewMode;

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
        /// Nothing raises it yet: the settings window it follows is not in the tree (413 holds
        /// only its view model).
        /// </summary>
        public event SetCofigHandle SetCofigEvent;
    }
}
