using SyveTra.GigabitSystem.CloudServerManager.V2;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 云端返回的树节点(平铺, 以pid关联父节点)
    /// </summary>
    public class Tree_nodeV2
    {
        public int id { get; set; }
        public int pid { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public int level { get; set; }
        /// <summary>
        /// 1为目录
        /// </summary>
        public int is_parent { get; set; }
        public long create_time { get; set; }
        public long update_time { get; set; }
        public bool IsDownload { get; set; }
        public bool IsNeedModify { get; set; }
        public LocationType LocationType { get; set; }
    }
}
