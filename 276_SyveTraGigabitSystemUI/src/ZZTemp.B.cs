// TEMPORARY measuring placeholders of team B (replace each by the real class in its own file, then delete this file)
namespace SyveTra.GigabitSystem.UI
{
    public class UC_ScanBoard : System.Windows.Forms.UserControl { } public class UC_SendCard : System.Windows.Forms.UserControl { }
    public static class Function { }
    public partial class Form_LEDScreenConfig { public bool UpdateLanguage(string a, string b) => false; public bool UpdateFont(System.Drawing.Font f) => false; }
}
namespace SyveTra.GigabitSystem.UI.NewNcpSend { public class UC_NcpManager : System.Windows.Forms.UserControl { } }
namespace SyveTra.GigabitSystem.CommonInfoAccessor { public static class AudioTransferFileInfoAccessor { } }
namespace Evtavo.Platform.DAL.Player.Access.SyveTra.RecoverScreen { public enum Pathype { } }
namespace SyveTra.Ncp.Manager.NcpFileModel { public enum ScanBdShowType { } }
