namespace SyveTra.GigabitSystem.UI
{
    // TEMPORARY first-layer placeholder: its owner replaces this file with the real class.
    public class UC_ChangeScanBD : System.Windows.Forms.UserControl { }
}
