using System.Collections.Generic;

namespace RalsaTia.Core
{
    /// <summary>
    /// 芯片域内部的常量定义
    /// </summary>
    internal static class Define
    {
        /// <summary>
        /// 寄存器表格的列名顺序：第0列为下标，1..3列对应R、G、B，VR不在表格中显示
        /// </summary>
        public static readonly List<string> RegsNameList = new List<string> { "Index", "R", "G", "B", "VR" };

        /// <summary>
        /// 芯片工程必须包含的文件（按文件名片段匹配）：
        /// 0 芯片模型 1 寄存器配置 2 UI配置 3 Ram表 4 灰度级数公式
        /// </summary>
        public static readonly string[] ChipPackageIncludeFiles = new[] { ".ct", "registers", "uidesigner", ".ram", "grayscale.dsl" };
    }
}
