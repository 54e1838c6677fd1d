using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.CloudServerManager.Service;

namespace SyveTra.GigabitSystem.CloudServerManager.V2
{
    /// <summary>
    /// rcfgx配置文件树的一个节点(目录或文件), 云端与本地共用
    /// </summary>
    public class RcfgxTreeNodeV2
    {
        /// <summary>
        /// 节点ID
        /// </summary>
        public int TreeID { get; set; }
        /// <summary>
        /// 父节点ID
        /// </summary>
        public int PID { get; set; }
        public int UID { get; set; }
        /// <summary>
        /// 层级, 0为根
        /// </summary>
        public int Level { get; set; }
        public string Name { get; set; }
        public long CreateTime { get; set; }
        public long UpDateTime { get; set; }
        public TreeNodeType NodeType { get; set; }
        public LocationType LocationType { get; set; }
        /// <summary>
        /// 已下载到本地
        /// </summary>
        public bool IsDownload { get; set; }
        /// <summary>
        /// 云端比本地新
        /// </summary>
        public bool IsNeedModify { get; set; }
        public string FileSize { get; set; }
        /// <summary>
        /// 文件内容, 目录为null
        /// </summary>
        public TreeFileContent FileContent { get; set; }
        public List<RcfgxTreeNodeV2> Childs { get; set; } = new List<RcfgxTreeNodeV2>();
        /// <summary>
        /// Not stored: rebuilt from Childs after every load or copy.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public RcfgxTreeNodeV2 Parent { get; set; }
    }
}
