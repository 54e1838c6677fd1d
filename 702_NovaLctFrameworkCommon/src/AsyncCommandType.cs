namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 异步命令的执行方式 (written for the build: the tree does not hold this enum; only the
    /// names its callers pass to Global.AsyncCommandTemplateMethod). The tree gives no codes.
    /// </summary>
    public enum AsyncCommandType
    {
        WaitingAnimation = 0,
    }
}
