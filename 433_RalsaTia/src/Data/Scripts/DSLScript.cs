using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Data.Scripts
{
    /// <summary>
    /// 解析后的芯片脚本：文件类型标记（首行，如 [novaformula]）、脚本名和各个块
    /// </summary>
    internal sealed class DSLScript
    {
        public DSLScript(string name, string fileType)
        {
            Name = name;
            FileType = fileType;
        }

        public string Name { get; }

        public string FileType { get; }

        public List<DSLBlock> Blocks { get; } = new List<DSLBlock>();

        /// <summary>
        /// 按名称查找块，不存在时返回null
        /// </summary>
        public DSLBlock FindBlock(string name)
        {
            return Blocks.FirstOrDefault(x => x.Name == name);
        }
    }
}
