namespace PermissionManager.Enum
{
    /// <summary>
    /// 功能枚举
    /// </summary>
    public enum FunctionItemType
    {
        /// <summary>
        /// 快捷保存
        /// </summary>
        CabinetSave,
        /// <summary>
        /// 快捷发送
        /// </summary>
        CabinetSend,
        /// <summary>
        /// 快捷固化
        /// </summary>
        CabinetSolidify,
        /// <summary>
        /// 保存的正式版R
        /// </summary>
        CabinetPublishRVersionR,
        /// <summary>
        /// 保存的正式版T
        /// </summary>
        CabinetPublishRVersionT,
        /// <summary>
        /// 发送的正式版R
        /// </summary>
        CabinetPublishTVersionR,
        /// <summary>
        /// 发送的正式版T
        /// </summary>
        CabinetPublishTVersionT,
        /// <summary>
        /// 送到云平台
        /// </summary>
        CabinetToCloud,
        /// <summary>
        /// 送到NCP
        /// </summary>
        CabinetToNCP,
        /// <summary>
        /// 工程导入
        /// </summary>
        CabinetImport,
        /// <summary>
        /// 工程复制
        /// </summary>
        CabinetCopy,
        /// <summary>
        /// 工程另存为
        /// </summary>
        CabinetNewSave,
        /// <summary>
        /// 工程迁移
        /// </summary>
        CabinetMove,
        /// <summary>
        /// 工程删除
        /// </summary>
        CabinetDelete,
        /// <summary>
        /// 工程转换
        /// </summary>
        CabinetConvert,
        /// <summary>
        /// 设备刷机
        /// </summary>
        DeviceBrush,
        /// <summary>
        /// 设备升级普通
        /// </summary>
        DeviceUpgradeCommon,
        /// <summary>
        /// 设备升级后门
        /// </summary>
        DeviceUpgradeBackDoor,
        /// <summary>
        /// 上传文件
        /// </summary>
        DeviceUplaodFile,
        /// <summary>
        /// 柜子烧写
        /// </summary>
        CabinetBurning,
        /// <summary>
        /// 后门操作
        /// </summary>
        BackDoor,

        /// <summary>
        /// 4K符合风格输出配置, 禁止调整电电流档位
        /// </summary>
        DisableCurrentGain,
    }
}
