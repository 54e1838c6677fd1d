using System.Windows.Controls;

namespace Monitor.View.TimeControl
{
    /// <summary>
    /// The time-set control; its DataContext is its UC_TimeSetViewMode.
    /// </summary>
    public partial class UC_TimeSet : UserControl
    {
        public UC_TimeSet()
        {
            InitializeComponent();
            DataContext = new UC_TimeSetViewMode();
        }

        /// <summary>
        /// A row open for editing holds the strategy page's save back (UC_TimeSetViewMode.IsEdit).
        /// </summary>
        private void DataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (e.Row.Item is RefreshOnDemandItem item)
                item.IsEditing = true;
        }

        private void DataGrid_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            if (e.Row.Item is RefreshOnDemandItem item)
                item.IsEditing = false;
        }
    }
}
