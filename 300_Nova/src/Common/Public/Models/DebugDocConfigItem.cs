using System;

namespace Common.Public.Models
{
    /// <summary>
    /// 调试手册配置项
    /// </summary>
    [Serializable]
    public class DebugDocConfigItem
    {
        /// <summary>
        /// 唯一编号，用于引用
        /// </summary>
        public String Id { get; set; }

        /// <summary>
        /// 父编号
        /// </summary>
        public String ParentId { get; set; }

        /// <summary>
        /// 显示名
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 语言化键，不为空时优先使用
        /// </summary>
        public String LanguageKey { get; set; }

        /// <summary>
        /// 路径，以“/”分隔，可用于查询等
        /// </summary>
        public String FullName { get; set; }

        /// <summary>
        /// 简版配置的文件路径
        /// </summary>
        public String FilePath { get; set; }

        /// <summary>
        /// 层级，允许在程序侧对比校验，取值：1 表示文件夹，2 表示文件
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 子项
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("DebugDocConfigItem")]
        public DebugDocConfigItem[] SubItems { get; set; }

    }
}
