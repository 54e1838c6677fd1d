namespace Common.Log
{
    /// <summary>
    /// Level written at the start of each log entry. 0 (Default) is what an entry gets when the
    /// caller sets none. The callers use both spellings of some levels (Debug and DEBUG, Error
    /// and ERROR), so both are kept; each is written as it is named.
    /// </summary>
    public enum ErrLevel
    {
        Default = 0,
        Debug,
        Info,
        Warn,
        Error,
        Exception,
        Critical,
        Ignore,
        Log,
        DEBUG,
        NORMAL,
        TRACE,
        ERROR,
        调试日志,
        异常日志
    }
}
