using System;
using System.Collections.Generic;

namespace RalsaTia.Data.Scripts
{
    /// <summary>
    /// 脚本中的一个块：
    /// <code>
    /// name
    /// {
    ///     line
    /// }
    /// </code>
    /// 行已去除注释（'#' 之后）和首尾空白，空行不保留
    /// </summary>
    internal class DSLBlock
    {
        public DSLBlock(string name)
        {
            Name = name;
            Lines = new List<string>();
        }

        public string Name { get; }

        public List<string> Lines { get; }

        /// <summary>
        /// 块读取完毕后由解析器调用，专用块在这里解析自己的行；失败时返回false并给出原因
        /// </summary>
        public virtual bool Complete(out string error)
        {
            error = null;
            return true;
        }

        /// <summary>
        /// 读取 key = value 形式的行，key 不区分大小写
        /// </summary>
        public bool TryGetValue(string key, out string value)
        {
            foreach (var line in Lines)
            {
                int i = line.IndexOf('=');
                if (i <= 0) continue;
                if (string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(i + 1).Trim();
                    return true;
                }
            }
            value = null;
            return false;
        }
    }
}
