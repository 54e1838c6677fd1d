using System;

namespace Nova.DeviceManager.Upgrade
{
    /// <summary>
    /// 命令帧类型定义
    /// </summary>
    [Serializable]
    public enum CommandType
    {
        /// <summary>
        /// 重置
        /// </summary>
        Reset,

        /// <summary>
        /// 握手
        /// </summary>
        Handshake,

        /// <summary>
        /// 发送文件大小
        /// </summary>
        SendFileCount,

        /// <summary>
        /// 发送数据
        /// </summary>
        SendFileData,

        /// <summary>
        /// 手动保存固件到flash操作命令
        /// </summary>
        Save,

        /// <summary>
        /// 手动重启
        /// </summary>
        Restart,
    }
}
