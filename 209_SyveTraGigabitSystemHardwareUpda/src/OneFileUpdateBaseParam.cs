using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 升级一个文件的步骤参数
    /// </summary>
    public class OneFileUpdateBaseParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// 控制卡每一包数据的长度
        /// </summary>
        public int SinglePacketLength { get; set; }

        /// <summary>
        /// 是否是最后一个文件
        /// </summary>
        public bool IsLastFile { get; set; }

        /// <summary>
        /// 设备数量
        /// </summary>
        public int DeviceCount { get; set; }

        /// <summary>
        /// 文件总数
        /// </summary>
        public int FileCount { get; set; }

        /// <summary>
        /// 所有文件的总长度
        /// </summary>
        public int TotalFileLen { get; set; }

        /// <summary>
        /// 当前文件之前已发送的长度
        /// </summary>
        public int CurruntFileLen { get; set; }

        /// <summary>
        /// 当前文件长度
        /// </summary>
        public int FileLen { get; set; }

        /// <summary>
        /// 是否分文件发送数据
        /// </summary>
        public bool IsFileAddrNoIncrease { get; set; }

        /// <summary>
        /// 子卡索引
        /// </summary>
        public byte SubCarIndex { get; set; }

        /// <summary>
        /// 是否是插卡设备
        /// </summary>
        public bool IsPlugDevice { get; set; }

        /// <summary>
        /// 子卡索引列表
        /// </summary>
        public List<byte> SubCarIndexs { get; set; }

        /// <summary>
        /// 文件配置
        /// </summary>
        public StepFileConfig FileConfig { get; set; }

        /// <summary>
        /// 获取参数副本
        /// </summary>
        /// <returns></returns>
        public OneFileUpdateBaseParam GetClone()
        {
            // Called once per queued device in OneFileUnSupportBroadcastStep. That device's sender
            // address, DeviceCount and SubCarIndex are then set on the returned object, and
            // ServerProxy is assigned again from the original.
            return LClone.GetClone<OneFileUpdateBaseParam>(this);
        }
    }
}
