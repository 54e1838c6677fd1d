/*
 * Declares a chip's command collection, identified by chip id and chip version, that exposes its
 * list of UICommand entries.
 */
using System.Collections.Generic;
using RalsaTia.Common;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 扩展芯片领域的抽象
    /// 
    /// 它将提供一些通用的在软件的某些部分所需要的内容，例如：
    /// 请求的数据处理的代理、属性交互处理代理、命令生成和触发的代理、等
    /// </summary>
    public interface IChipCommandsCollection
    {
        int ChipId { get; }
        string ChipVersion { get; }
        /// <summary>
        /// 命令列表
        /// </summary>
        List<UICommand> Commands { get; }
    }
}
