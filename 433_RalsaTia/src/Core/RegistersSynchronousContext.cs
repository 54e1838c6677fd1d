/*
 * Pairs a register config with a list of register range value items. The getter creates the list
 * on first access, so it is never null even if it is never assigned.
 */
using RalsaTia.Common;
using RalsaTia.Data;
using System.Collections.Generic;

namespace RalsaTia.Core
{
    /// <summary>
    /// 寄存器数据同步上下文
    /// </summary>
    internal class RegistersSynchronousContext
    {
        public ChipRegistersConfig RegistersConfigs { get; set; }

        private List<RegisterRangeValueItem> m_RegisterAttachValueItems;
        public List<RegisterRangeValueItem> RegisterAttachValueItems
        {
            get
            {
                if (m_RegisterAttachValueItems == null)
                    m_RegisterAttachValueItems = new List<RegisterRangeValueItem>();
                return m_RegisterAttachValueItems;
            }
        }
    }
}
