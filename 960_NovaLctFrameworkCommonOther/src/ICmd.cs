namespace Nova.Lct.Framework.Common.Other
{
    /// <summary>
    /// 命令接口 (written for the build: the tree does not hold this interface): one unit of work
    /// that a BaseCmdHandler runs on its worker thread.
    /// </summary>
    public interface ICmd
    {
        void Execute();
    }
}
