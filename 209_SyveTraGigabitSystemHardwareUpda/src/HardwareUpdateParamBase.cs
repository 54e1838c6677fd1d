/*
 * Common parameter for hardware update steps: module ID, server proxy, device type, device address
 * and the PackConfig that drives the request. ServerProxy is marked JsonIgnore, so Json.NET
 * serialization leaves it out.
 */
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using System;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class HardwareUpdateParamBase : StepParamBase
    {
        /// <summary>
        /// 模块ID
        /// </summary>
        public UInt16 ModuleID { get; set; }
        /// <summary>
        /// 硬件代理
        /// </summary>
        [JsonIgnore]
        public ILCTServerBaseProxy ServerProxy { get; set; }
        /// <summary>
        /// 设备类型，显控/箱体/调度
        /// </summary>
        public DeviceTypes DeviceTypes { get; set; }
        /// <summary>
        /// 设备地址
        /// </summary>
        public ScannerInfo DeviceAddr { get; set; }
        /// <summary>
        /// 包配置
        /// </summary>
        public PackConfig PackConfig { get; set; }

        /// <summary>
        /// Returns LClone's copy typed as the base class. UpdateParam hides this method with its
        /// own GetClone.
        /// </summary>
        public HardwareUpdateParamBase GetClone()
        {
            HardwareUpdateParamBase stepParamBase = LClone.GetClone(this);
            return stepParamBase;
        }
    }
}
