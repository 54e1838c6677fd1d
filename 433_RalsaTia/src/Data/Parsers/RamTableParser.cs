using RalsaTia.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RalsaTia.Data.Parsers
{
    /// <summary>
    /// Ram表文件（[novaramtable]）的解析：首行之后每行一个字节块，
    /// 名称: 十六进制字节（以空白或逗号分隔，可带0x前缀）；'#' 之后为注释
    /// </summary>
    internal static class RamTableParser
    {
        public static bool LoadRamTableFromScript(string fileName, out RamTable ramTable)
        {
            ramTable = null;
            if (!FileUtils.ReadBytesFromFile(fileName, out var buffer))
            {
                MessageCenter.PushMessageByType("未能读取Ram表文件：" + fileName, EMessageClass.Error);
                return false;
            }
            return LoadRamTableFromBuffer(buffer, out ramTable);
        }

        public static bool LoadRamTableFromBuffer(byte[] buffer, out RamTable ramTable)
        {
            ramTable = null;
            var lines = Encoding.UTF8.GetString(buffer).Split('\n')
                .Select(x => x.SplitFirstBufferBlockNoComments().Trim().TrimStart('\uFEFF'))
                .Where(x => x.Length > 0).ToArray();
            if (lines.Length == 0 || !FileUtils.IsVaildRamTableFileLinesByOneLine(lines[0]))
            {
                MessageCenter.PushMessageByType("无效的Ram表文件头", EMessageClass.Error);
                return false;
            }

            var table = new RamTable();
            foreach (var line in lines.Skip(1))
            {
                int i = line.IndexOf(':');
                if (i <= 0)
                {
                    MessageCenter.PushMessageByType("无效的Ram表行：" + line, EMessageClass.Error);
                    return false;
                }
                var name = line.Substring(0, i).Trim();
                var bytes = new List<byte>();
                foreach (var part in line.Substring(i + 1).Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var text = part.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? part.Substring(2) : part;
                    if (!byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var b))
                    {
                        MessageCenter.PushMessageByType("无效的Ram表字节：" + part, EMessageClass.Error);
                        return false;
                    }
                    bytes.Add(b);
                }
                table.Items.Add(new RamTableItem(name, bytes.ToArray()));
            }
            ramTable = table;
            return true;
        }
    }
}
