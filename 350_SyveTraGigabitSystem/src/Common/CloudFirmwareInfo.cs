namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 云端固件列表
    /// </summary>
    public class CloudFirmwareList
    {
        /// <summary>
        /// 固件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 固件全路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 版本类型，0：FPGA；1：MCU
        /// </summary>
        public int VersionType { get; set; }
    }

    /// <summary>
    /// Upgrade and UpgradeFileInfo are set independently. The list stays null until assigned, and
    /// nothing here fills it when Upgrade is true.
    /// </summary>
    public class CloudFirmwareInfo
    {
        /// <summary>
        /// 机种
        /// </summary>
        public Int32 ModelId { get; set; }

        /// <summary>
        /// 是否更新
        /// </summary>
        public Boolean Upgrade { get; set; }

        /// <summary>
        /// 需要更新的固件信息
        /// </summary>
        public List<CloudFirmwareList> UpgradeFileInfo { get; set; }
    }
}
