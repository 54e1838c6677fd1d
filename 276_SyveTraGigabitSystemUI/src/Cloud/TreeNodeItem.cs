using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 工厂类型树界面节点
    /// </summary>
    public class TreeNodeItem
    {
        public int ID { get; set; }

        /// <summary>
        /// 父节点id, 0为工厂根节点
        /// </summary>
        public int FactoryID { get; set; }

        public string Name { get; set; }

        public List<TreeNodeItem> Child { get; set; }
    }
}
