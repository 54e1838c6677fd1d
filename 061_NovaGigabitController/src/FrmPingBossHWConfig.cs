using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// The PingBoss hardware-config dialog FormMain shows before it reports a configuration
    /// event: PiontHashtable holds the event's operation_type_var and result_var.
    /// </summary>
    public class FrmPingBossHWConfig : Form
    {
        public Hashtable PiontHashtable { get; } = new Hashtable { { "operation_type_var", string.Empty }, { "result_var", string.Empty } };

        public FrmPingBossHWConfig()
        {
            Name = "FrmPingBossHWConfig";
            Text = "FrmPingBossHWConfig";
        }
    }
}
