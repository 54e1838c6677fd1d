/*
 * Parameters for a step that works on several firmware packages at once, together with the server
 * proxy, a port name and the sub-card information recorded before updating, keyed by integer.
 */
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.Message.Client;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class F8UpdateParam : StepParamBase
    {
        public string PortName { get; set; }//端口名称，用于存储升级文件的缓存

        /// <summary>
        /// 存储各类型的文件
        /// </summary>
        public List<DataPackage> HardwarePackDir { get; set; }

        /// <summary>
        /// 服务端代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 刷新前设备的型号信息
        /// </summary>
        public Dictionary<int, List<SubCarInfo>> EquipmentInfo { get; set; }
    }
}
