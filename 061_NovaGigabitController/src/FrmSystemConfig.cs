using System.Windows.Forms;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// The PingBoss system-config window FormMain centres over itself.
    /// </summary>
    public class FrmSystemConfig : Form
    {
        public FrmSystemConfig()
        {
            Name = "FrmSystemConfig";
            Text = "FrmSystemConfig";
        }
    }
}
