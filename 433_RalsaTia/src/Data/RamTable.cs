using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Data
{
    /// <summary>
    /// 芯片的Ram表：若干个具名的字节块
    /// </summary>
    public sealed class RamTable : ICloneable
    {
        public List<RamTableItem> Items { get; } = new List<RamTableItem>();

        /// <summary>
        /// 深拷贝，字节块也被复制
        /// </summary>
        public object Clone()
        {
            var table = new RamTable();
            table.Items.AddRange(Items.Select(x => new RamTableItem(x.Name, (byte[])x.Buffer.Clone())));
            return table;
        }
    }

    public sealed class RamTableItem
    {
        public RamTableItem(string name, byte[] buffer)
        {
            Name = name;
            Buffer = buffer;
        }

        public string Name { get; }

        public byte[] Buffer { get; }
    }
}
