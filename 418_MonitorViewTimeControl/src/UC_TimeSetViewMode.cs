using System.Collections.ObjectModel;
using System.Linq;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.TimeControl
{
    /// <summary>
    /// The time-set control's list of timed refreshes.
    /// </summary>
    public class UC_TimeSetViewMode : ViewModelBase
    {
        private ObservableCollection<RefreshOnDemandItem> _refreshOnDemandItems = new ObservableCollection<RefreshOnDemandItem>();

        /// <summary>
        /// A screen with no timed refreshes saved hands in none: the editor then starts an empty list, so the first can be added.
        /// </summary>
        public ObservableCollection<RefreshOnDemandItem> RefreshOnDemandItems
        {
            get { return _refreshOnDemandItems; }
            set { SetProperty(ref _refreshOnDemandItems, value ?? new ObservableCollection<RefreshOnDemandItem>()); }
        }

        /// <summary>
        /// True when no row is still open for editing, so the list may be saved.
        /// </summary>
        public bool IsEdit()
        {
            return !RefreshOnDemandItems.Any(i => i.IsEditing);
        }
    }
}
