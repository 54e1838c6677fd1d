using RalsaTia.Data;

namespace RalsaTia.Common
{
    /// <summary>
    /// Protocol方法仓库
    /// 
    /// 提供通讯协议的方法的代理
    /// </summary>
    public interface IProtocolProxy
    {
        /// <summary>
        /// 仓库名称
        /// </summary>
        string Name { get; }
        /// <summary>
        /// 获取方法仓的IProtocolCommand命令
        /// </summary>
        /// <param name="cmdName">命令名称</param>
        /// <returns></returns>
        IProtocolCommand GetCommand(string cmdName);
    }
}
