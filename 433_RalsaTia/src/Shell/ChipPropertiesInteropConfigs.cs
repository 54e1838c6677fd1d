using RalsaTia.Common;
using System;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片属性交互配置：每个芯片（Id和版本）的属性路由与寄存器之间的转换方法
    /// </summary>
    public sealed class ChipPropertiesInteropConfigs
    {
        internal List<ChipConvertersItem> _ChipConvertersItems { get; } = new List<ChipConvertersItem>();

        public void AddRegisterConverters(Action<IChipPropertiesInteropContext> context)
        {
            var item = new ChipConvertersItem();
            context?.Invoke(item);
            _ChipConvertersItems.Add(item);
        }
    }
}
