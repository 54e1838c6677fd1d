namespace Common.Log
{
    /// <summary>
    /// The log's sub-folder under the program's Log folder: an entry goes to
    /// Log\&lt;name&gt;\yyyy-MM-dd.log. Log is the folder of entries that name none.
    /// </summary>
    public enum PathEnum
    {
        Log = 0,
        Debug,
        Error,
        ERROR,
        Err,
        Patch,
        Static,
        System,
        Chip,
        DMLayer,
        WCFLOG,
        Tiploglog,
        异常,
        消息提示信息
    }
}
