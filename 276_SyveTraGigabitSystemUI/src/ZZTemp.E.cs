// TEMPORARY measuring placeholders of team E (replace each by the real class in its own file, then delete this file)
namespace SyveTra.GigabitSystem.UI
{
    public class TreeNodeItem { } public class LevelItem { } public class ProductResponse { } public class RcfgxHttpClient { }
    public class ScreenBind { } public class AssemblyParameterBind { } public class XcenterEquipment { } public class XcenterAccessInterface { }
    public class UCSendCardPingBoss : System.Windows.Forms.UserControl { } public class UCScanBoardPingBoss : System.Windows.Forms.UserControl { }
    public class ResultInfo<T> { } public class FirmwareVersionInfo { } public class HttpHelper { } public class CircularProgressBar : System.Windows.Forms.Control { }
}
namespace SyveTra.GigabitSystem.UI.ScanBoardSender { public class ConfigBuilder { } }
namespace SyveTra.GigabitSystem.Control { public class FlashTopDataGridView : System.Windows.Forms.DataGridView { } }
namespace LCT.DataManager.XcenterBusiness.Model { public class ResultCodeBind { } }
