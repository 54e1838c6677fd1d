using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 云端rcfgx树的返回内容: 平铺的节点, 按节点ID的文件与大小
    /// </summary>
    public class RcfgxResponseV2
    {
        public List<Tree_nodeV2> tree_node { get; set; }
        public Dictionary<int, Tree_fileV2> tree_file { get; set; }
        public Dictionary<int, string> tree_node_size { get; set; }
    }
}
