namespace RalsaTia.Common
{
    /// <summary>
    /// 对IProtocol命令的简单抽象
    /// </summary>
    public interface IProtocolCommand:ICommand
    {
        /// <summary>
        /// 接收数据并有返回值的命令的执行实现
        /// </summary>
        /// <param name="source">数据源</param>
        /// <param name="objects">参数</param>
        /// <returns></returns>
        IResultData Execute(object source, params object[] objects);
    }
}
