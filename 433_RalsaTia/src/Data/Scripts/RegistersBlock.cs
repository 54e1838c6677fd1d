using RalsaTia.Common;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RalsaTia.Data.Scripts
{
    /// <summary>
    /// 寄存器默认值块（regvalues_default）：每行一个寄存器，依次为 R G B [VR] 的十六进制值，
    /// 以逗号或空白分隔，可带0x前缀；行序即寄存器下标
    /// </summary>
    internal sealed class RegistersBlock : DSLBlock
    {
        public RegistersBlock(string name) : base(name)
        {
        }

        public List<HexRGBVItem> Registers { get; } = new List<HexRGBVItem>();

        public override bool Complete(out string error)
        {
            error = null;
            Registers.Clear();
            foreach (var line in Lines)
            {
                var parts = line.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 3 && parts.Length != 4)
                {
                    error = "寄存器值行需要3或4个值：" + line;
                    return false;
                }
                var values = new ushort[4];
                for (int i = 0; i < parts.Length; i++)
                {
                    var text = parts[i].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? parts[i].Substring(2) : parts[i];
                    if (!ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out values[i]))
                    {
                        error = "无效的寄存器值：" + parts[i];
                        return false;
                    }
                }
                Registers.Add(new HexRGBVItem(values[0], values[1], values[2], values[3]));
            }
            return true;
        }
    }
}
