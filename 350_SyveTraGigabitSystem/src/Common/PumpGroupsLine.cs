using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 抽行：异形箱体中被抽掉的一行（或一列），用数据组、连接序号和模组内的行号表示。
    /// </summary>
    [Serializable]
    public class PumpGroupsLine
    {
        /// <summary>
        /// 数据组序号
        /// </summary>
        public int Group { get; set; }

        /// <summary>
        /// 数据组内的连接（级联）序号
        /// </summary>
        public int Connect { get; set; }

        /// <summary>
        /// 模组内的行（列）号
        /// </summary>
        public int Line { get; set; }
    }
}
