namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 命令执行结果：回复码和提示信息 (written for the build: the tree does not hold this class;
    /// the members are those its callers set and read). The command functions that
    /// Global.AsyncCommandTemplateMethod runs return it.
    /// </summary>
    public class ResultData
    {
        public ReplyPackageResult ReplyPackageResult;

        public string ResultMsg;
    }
}
