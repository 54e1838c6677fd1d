// TEMPORARY placeholders (team base only): this team replaces them by real classes, then deletes this file.
namespace SyveTra.GigabitSystem.UI {
  public class EMailNotifyConfig { }
  public class NotifyContent { }
  public class EMailSendModel { }
  public class EMailSendError { }
  public class FuncCardConfigFile { }
}
