using System.Windows.Controls;

namespace Monitor.View.TimeControl
{
    /// <summary>
    /// The time-set control; its DataContext is its UC_TimeSetViewMode.
    /// </summary>
    public class UC_TimeSet : UserControl
    {
        public UC_TimeSet()
        {
            DataContext = new UC_TimeSetViewMode();
        }
    }
}
