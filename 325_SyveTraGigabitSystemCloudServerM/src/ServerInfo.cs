namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class ServerInfo
    {
        /// <summary>
        /// 中文标识
        /// </summary>
        public string label { get; set; }
        /// <summary>
        /// 英文标识
        /// </summary>
        public string englishLabel { get; set; }
        /// <summary>
        /// 统一的节点获取
        /// </summary>
        public string node { get; set; }
        /// <summary>
        /// 可以是node也可以用vnnox
        /// </summary>
        public string calrano { get; set; }
        /// <summary>
        /// 必要信息,0：国外，1国内：决定日志接口
        /// </summary>
        public string currentNodeIdentity { get; set; }
    }
}
