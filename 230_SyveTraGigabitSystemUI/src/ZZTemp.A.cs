// TEMPORARY placeholders (team base only): this team replaces them by real classes, then deletes this file.
namespace SyveTra.GigabitSystem.UI {
  public class MarsScreenMonitorDataViewer { }
  public class OneDisplayImageMonitoringConfigInfo { }
}
