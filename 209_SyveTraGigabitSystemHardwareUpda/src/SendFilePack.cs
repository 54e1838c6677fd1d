using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// State of one file send: its address, timing, and how far sending has got as CurrntSendLen
    /// out of FileTotalLen.
    /// </summary>
    internal class SendFilePack
    {
        /// <summary>
        /// 设备类型，显控/箱体/调度
        /// </summary>
        public DeviceTypes DeviceTypes { get; set; }

        /// <summary>
        /// 设备物理端口
        /// </summary>
        public ScannerInfo DeviceAdress { get; set; }

        /// <summary>
        /// 文件总长度
        /// </summary>
        public int FileTotalLen { get; set; }
        /// <summary>
        /// 当前已发送长度
        /// </summary>
        public int CurrntSendLen { get; set; }

        /// <summary>
        /// 打包标签(每一次打包的标签)
        /// </summary>
        public string PackTag { get; set; }

        /// <summary>
        /// 业务数据包
        /// </summary>
        public byte[] data { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public uint Address { get; set; }
        /// <summary>
        /// 超时时间
        /// </summary>
        public int SendTimeOut { get; set; }
        /// <summary>
        /// 等待时间
        /// </summary>
        public int SendWaitTime { get; set; }

        /// <summary>
        ///共需要发送的文件数
        /// </summary>
        public int FileCount { get; set; }

        /// <summary>
        /// 当前发送文件索引
        /// </summary>
        public int CurrntFileIndex { get; set; }

        /// <summary>
        /// 加速升级辅助 (from the file send parameter)
        /// </summary>
        public UpdateProgramHelper UpdateProgramHelper { get; set; }
    }
}
