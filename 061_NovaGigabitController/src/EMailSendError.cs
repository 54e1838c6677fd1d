namespace Nova.GigabitController
{
    /// <summary>
    /// The error-mail sender FormMain keeps a field for (_emailSender); no code of FormMain
    /// creates or calls it, so it has no members.
    /// </summary>
    public class EMailSendError
    {
    }
}
