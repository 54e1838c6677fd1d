using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Common base of the screen-configuration pages (the multi-screen page and the common
    /// irregular panel).
    /// </summary>
    public class UC_ScreenConfigBase : UserControl
    {
    }
}
