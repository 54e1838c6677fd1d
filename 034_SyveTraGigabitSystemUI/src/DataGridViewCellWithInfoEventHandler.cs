/*
 * Declares the handler signature for events that carry a DataGridViewCellWithInfoEventArgs.
 */
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    public delegate void DataGridViewCellWithInfoEventHandler(object sender, DataGridViewCellWithInfoEventArgs e);

}
