// TEMPORARY measuring placeholders of team A (replace each by the real class in its own file, then delete this file)
namespace SyveTra.GigabitSystem.UI { public class UC_LEDScreen : System.Windows.Forms.UserControl { } }
namespace SyveTra.GigabitSystem.UI.BLL { public static class DemoModeContext { } }
