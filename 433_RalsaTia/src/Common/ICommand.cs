namespace RalsaTia.Common
{
    /// <summary>
    /// 对命令的简单抽象
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// 命令的名称
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="objects">传入的参数</param>
        void Execute(params object[] objects);
    }
}
