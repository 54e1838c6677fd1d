using System.Collections.Generic;

namespace Nova.Care.Service
{
    /// <summary>
    /// Same six fields as NovaUrICareModule but without ModuleGroups; keep both types in step if a
    /// field is added.
    /// </summary>
    public class NovaICareModule
    {
        /// <summary>
        /// 组号
        /// </summary>
        public int GroupIndex { get; set; }

        /// <summary>
        /// 模组序号
        /// </summary>
        public int ModuleIndex { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }
    }

    /// <summary>
    /// 接收卡非规则模组信息
    /// </summary>
    public class NovaUrICareModule
    {
        /// <summary>
        /// 组号
        /// </summary>
        public int GroupIndex { get; set; }

        /// <summary>
        /// 模组序号
        /// </summary>
        public int ModuleIndex { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 柜体信息集合
        /// </summary>
        public List<ModuleGroupInCabinet> ModuleGroups { get; set; }
    }

    /// <summary>
    /// ConnectIndex is a byte, so wiring orders above 255 cannot be held.
    /// </summary>
    public class ModuleGroupInCabinet
    {
        /// <summary>
        /// 组序号
        /// </summary>
        public int GroupIndex { get; set; }

        /// <summary>
        /// 接线顺序号
        /// </summary>
        public byte ConnectIndex { get; set; }
    }
}
