using System.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// The DHCP-server window FormMain keeps a field for (DHCPServer); no code of FormMain
    /// creates or opens it.
    /// </summary>
    public class Form_DHCPServer : Form
    {
    }
}
