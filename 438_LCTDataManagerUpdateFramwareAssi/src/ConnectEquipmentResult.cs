using System.Collections.Generic;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 连接硬件设备结果
    /// </summary>
    public class ConnectEquipmentResult
    {
        /// <summary>
        /// 当前联网设备IP和端口
        /// </summary>
        public List<string> listIpAndPorts { get; set; }

        /// <summary>
        /// 连接是否成功
        /// </summary>
        public bool ConnectIsOk { get; set; }
    }
}
