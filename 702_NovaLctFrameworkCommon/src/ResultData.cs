namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 命令执行结果 (written for the build: the tree does not hold this class; only the members its
    /// callers use): the result code of a command run and its message, as the asynchronous command
    /// template (Global.AsyncCommandTemplateMethod) and the transport helpers hand it back.
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 包结果
        /// </summary>
        public ReplyPackageResult ReplyPackageResult;

        /// <summary>
        /// 结果消息
        /// </summary>
        public string ResultMsg;
    }
}
