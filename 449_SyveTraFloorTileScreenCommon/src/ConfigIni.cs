using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.FloorTileScreen.Common
{
    /// <summary>
    /// INI 配置文件读取：按节返回键值（426/438 的 MatchingChipModel 读 ChipID.cfg 的 [ChipID] 节）。
    /// A value longer than the buffer size given to the constructor is cut to it, as a profile read
    /// into a buffer of that size would be.
    /// </summary>
    public class ConfigIni
    {
        private readonly int _bufferSize;

        public ConfigIni(int bufferSize)
        {
            _bufferSize = bufferSize;
        }

        public class Item
        {
            public string Key { get; set; }

            public string Value { get; set; }
        }

        public class Section
        {
            public string Name { get; set; }

            public List<Item> Items { get; } = new List<Item>();
        }

        /// <summary>
        /// The sections of the file in file order; lines before the first section, blank lines and
        /// comments (';' or '#') are skipped. A missing file gives no sections.
        /// </summary>
        public IEnumerable<Section> GetSections(string fileName)
        {
            List<Section> sections = new List<Section>();
            if (!File.Exists(fileName))
            {
                return sections;
            }
            Section current = null;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    current = new Section { Name = line.Substring(1, line.Length - 2).Trim() };
                    sections.Add(current);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current == null || eq <= 0)
                {
                    continue;
                }
                string value = line.Substring(eq + 1).Trim();
                if (value.Length > _bufferSize)
                {
                    value = value.Substring(0, _bufferSize);
                }
                current.Items.Add(new Item { Key = line.Substring(0, eq).Trim(), Value = value });
            }
            return sections;
        }
    }
}
