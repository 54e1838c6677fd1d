/*
 * Holds the inputs for a multi-package update: the device port name, a list of DataPackage items,
 * the server proxy, and SubCarInfo lists keyed by integer.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.Message.Client;


namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class F8UpdateParam : StepParamBase
    {
        //设备端口号
        public string PortName { get; set; }

        //升级包
        public List<DataPackage> HardwarePackDir { get; set; }

        //LCT代理
        public ILCTServerBaseProxy ServerProxy { get; set; }

        //当前设备的连接分布情况
        public Dictionary<int, List<SubCarInfo>> EquipmentInfo { get; set; }
    }
}
