using System.Windows.Controls;

namespace Common.Controls
{
    /// <summary>
    /// The list grid of the device-manager windows (Common.Controls): a DataGrid whose rows are
    /// chosen whole, one or more at a time.
    /// </summary>
    public class NovaDataGrid : DataGrid
    {
        public NovaDataGrid()
        {
            SelectionUnit = DataGridSelectionUnit.FullRow;
            CanUserAddRows = false;
        }
    }
}
