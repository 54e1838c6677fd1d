using System;
using System.Collections.Generic;

namespace RalsaTia.Data.Scripts
{
    /// <summary>
    /// 寄存器关联属性块（attach_properties）：每行一个关联项，
    /// 格式见 <see cref="RegisterAttachItem.TryParseBuffer"/>，如 params/ScanType:[RGB,2,0,5]
    /// </summary>
    internal sealed class AttachRegItemsBlock : DSLBlock
    {
        public AttachRegItemsBlock(string name) : base(name)
        {
        }

        public List<RegisterAttachItem> RegisterAttachItems { get; } = new List<RegisterAttachItem>();

        public override bool Complete(out string error)
        {
            error = null;
            RegisterAttachItems.Clear();
            foreach (var line in Lines)
            {
                try
                {
                    if (!RegisterAttachItem.TryParseBuffer(line, out var item))
                    {
                        error = "无效的寄存器关联项：" + line;
                        return false;
                    }
                    RegisterAttachItems.Add(item);
                }
                catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
                {
                    error = "无效的寄存器关联项：" + line;
                    return false;
                }
            }
            return true;
        }
    }
}
