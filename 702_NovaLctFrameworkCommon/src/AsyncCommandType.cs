namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 异步命令的执行方式 (written for the build: the tree does not hold this enum; only the names
    /// its callers use): how Global.AsyncCommandTemplateMethod runs a command.
    /// </summary>
    public enum AsyncCommandType
    {
        /// <summary>
        /// 在工作线程上执行, 期间显示等待窗体
        /// </summary>
        WithWaitForm = 0,
        WaitingAnimation = WithWaitForm,
        // Name the ICND3065 page (195) uses: its commands run in order behind the wait window.
        Serial = WithWaitForm,
    }
}
