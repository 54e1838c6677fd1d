using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Common base of the screen-configuration dialogs (Form_LoadFromScanBoard).
    /// </summary>
    public class Frm_ScreenConfigBase : Form
    {
    }
}
