using System.Collections.Generic;

namespace RalsaTia.Common
{
    /// <summary>
    /// 命令集合的抽象
    /// </summary>
    public interface ICommandsCollection
    {
        /// <summary>
        /// 命令列表
        /// </summary>
        List<ICommand> Commands { get; }
    }
}
