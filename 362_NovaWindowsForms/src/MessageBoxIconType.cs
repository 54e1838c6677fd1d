namespace Nova.Windows.Forms
{
    /// <summary>
    /// 消息框图标类型. The callers name the same few icons in many spellings; each name is one of
    /// five kinds, and CustomMessageBox shows the kind's system icon.
    /// </summary>
    public enum MessageBoxIconType
    {
        // 无图标
        None = 0,
        NONE = None,
        Normal = None,
        Message = None,
        Comment = None,
        Slogan = None,

        // 信息
        Information = 1,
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
        assist = Information,
        ServiceRequests = Information,
        OK = Information,
        Ok = Information,
        ok = Information,
        Success = Information,
        SUCCESSFUL = Information,
        Correct = Information,
        RIGHT = Information,
        Confirm = Information,

        // 警告
        Warning = 2,
        WARNING = Warning,
        warning = Warning,
        Warn = Warning,
        warn = Warning,
        Warnning = Warning,
        Warring = Warning,
        Warming = Warning,
        Alert = Warning,
        ALERT = Warning,
        Exclamation = Warning,
        Caution = Warning,
        Message_Warning = Warning,

        // 错误
        Error = 3,
        ERROR = Error,
        error = Error,
        ERR = Error,
        ErrorMessage = Error,
        ResultError = Error,
        ExclamationErrot = Error,
        Fault = Error,
        Faulst = Error,
        Critical = Error,
        Hand = Error,
        Stop = Error,

        // 询问
        Question = 4,
        QUESTION = Question,
        question = Question,
        Query = Question,
        Ask = Question,
        Message_Question = Question,
    }
}
