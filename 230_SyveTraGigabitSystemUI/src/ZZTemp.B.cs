// TEMPORARY placeholders (team base only): this team replaces them by real classes, then deletes this file.
namespace SyveTra.GigabitSystem.UI {
  public class TempAndHumiStatisticsInfo { }
  public class HWStatusMonitor { }
  public class UC_SenderStatus { }
  public class SystemRunRecordData { }
  public class MsgBrightAdjustClient { }
  public class MonitorControlLogFile { }
}
