/*
 * Shape of the JSON summary at the front of an encrypted firmware package, bound to the keys name,
 * moduleID and version; DecryptData deserializes it and reads only ModuleID.
 */
using System;

namespace Nova.SILayer.HardwareWrapper.Object
{
    /// <summary>
    /// 固件摘要信息
    /// </summary>
    public class FourthGenerationReceiverCardFirmwareSummary
    {
        /// <summary>
        /// 名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 模块ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "moduleID")]
        public int ModuleID
        {
            get;
            set;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "version")]
        public string Version
        {
            get;
            set;
        }
    }
}
