namespace Nova.Windows.Forms
{
    /// <summary>
    /// The picture a CustomMessageBox shows beside its text. There are six pictures; the callers
    /// name them in many spellings, so each spelling in use is kept as a second name for the
    /// picture it means. The default value is None: no picture.
    /// </summary>
    public enum MessageBoxIconType
    {
        None = 0,
        OK = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Question = 5,

        NONE = None,
        Normal = None,

        Ok = OK,
        ok = OK,
        Success = OK,
        SUCCESSFUL = OK,
        Correct = OK,
        RIGHT = OK,

        INFORMATION = Information,
        information = Information,
        Infomation = Information,
        Info = Information,
        INFO = Information,
        info = Information,
        Asterisk = Information,
        ASTERISK = Information,
        Hint = Information,
        Tip = Information,
        Prompt = Information,
        PROMPT = Information,
        Prompting = Information,
        Notice = Information,
        Remind = Information,
        Comment = Information,
        Message = Information,
        Slogan = Information,
        ServiceRequests = Information,
        assist = Information,

        WARNING = Warning,
        warning = Warning,
        Warn = Warning,
        warn = Warning,
        Warnning = Warning,
        Warring = Warning,
        Warming = Warning,
        Message_Warning = Warning,
        Exclamation = Warning,
        Alert = Warning,
        ALERT = Warning,
        Caution = Warning,

        ERROR = Error,
        error = Error,
        ERR = Error,
        ErrorMessage = Error,
        ResultError = Error,
        ExclamationErrot = Error,
        Hand = Error,
        Stop = Error,
        Critical = Error,
        Fault = Error,
        Faulst = Error,

        QUESTION = Question,
        question = Question,
        Message_Question = Question,
        Ask = Question,
        Query = Question,
        Confirm = Question,
    }
}
