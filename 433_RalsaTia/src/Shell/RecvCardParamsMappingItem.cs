/*
 * Adds a read-only name, set only by the constructor, to the DValue base.
 */
using RalsaTia.Common;
using RalsaTia.Shell;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 接收卡参数映射单元
    /// </summary>
    class RecvCardParamsMappingItem : DValue
    {
        public RecvCardParamsMappingItem(string name)
        {
            Name = name;
        }
        public string Name { get; }
    }
}
