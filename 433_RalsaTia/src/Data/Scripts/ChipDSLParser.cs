using RalsaTia.Common;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Data.Scripts
{
    /// <summary>
    /// 芯片脚本（公式、算子、寄存器配置、芯片模型）的通用解析器。
    /// <para>首行可为文件类型标记 [xxx]；之后每个块以块名开头，块内容写在 { } 之间，
    /// '{' 可与块名同行或单独一行；'#' 之后为注释。</para>
    /// <para>regvalues_default 与 attach_properties 块按专用格式解析，其他块保留原始行。</para>
    /// </summary>
    internal static class ChipDSLParser
    {
        public static bool ParseLines(IEnumerable<string> lines, out DSLScript script, string name)
        {
            script = null;
            var all = lines.Select(x => (x ?? string.Empty).SplitFirstBufferBlockNoComments().Trim()).ToList();

            int index = 0;
            while (index < all.Count && all[index].Length == 0) index++;

            string fileType = string.Empty;
            if (index < all.Count && all[index].StartsWith("[") && all[index].EndsWith("]"))
            {
                fileType = all[index];
                index++;
            }

            var result = new DSLScript(name, fileType);
            string pendingName = null;
            DSLBlock current = null;

            for (; index < all.Count; index++)
            {
                var line = all[index];
                if (line.Length == 0) continue;

                if (current != null)
                {
                    if (line == "}")
                    {
                        if (!current.Complete(out var error))
                        {
                            return Fail(name, index, error);
                        }
                        result.Blocks.Add(current);
                        current = null;
                    }
                    else if (line.EndsWith("{"))
                    {
                        return Fail(name, index, "块不能嵌套");
                    }
                    else
                    {
                        current.Lines.Add(line);
                    }
                    continue;
                }

                if (line == "{")
                {
                    if (pendingName == null)
                        return Fail(name, index, "块缺少名称");
                    current = CreateBlock(pendingName);
                    pendingName = null;
                }
                else if (line.EndsWith("{"))
                {
                    if (pendingName != null)
                        return Fail(name, index, "块名之后缺少 {");
                    var blockName = line.Substring(0, line.Length - 1).Trim();
                    if (blockName.Length == 0)
                        return Fail(name, index, "块缺少名称");
                    current = CreateBlock(blockName);
                }
                else
                {
                    if (pendingName != null)
                        return Fail(name, index, "块名之后缺少 {");
                    pendingName = line;
                }
            }

            if (current != null || pendingName != null)
            {
                return Fail(name, all.Count, "块未结束");
            }

            script = result;
            return true;
        }

        private static DSLBlock CreateBlock(string name)
        {
            switch (name)
            {
                case "regvalues_default":
                    return new RegistersBlock(name);
                case "attach_properties":
                    return new AttachRegItemsBlock(name);
                default:
                    return new DSLBlock(name);
            }
        }

        private static bool Fail(string name, int index, string error)
        {
            MessageCenter.PushMessageByType($"脚本解析失败 {name} 第{index + 1}行：{error}", EMessageClass.Error);
            return false;
        }
    }
}
